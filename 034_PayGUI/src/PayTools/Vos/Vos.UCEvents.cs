/*
 * Keeps a two-level tree of parts and subparts, and the extra-parameter panels of the selected
 * code, in step with the tabentr and vo_edit data. BuildTETree fills utTE from the current firm's
 * table entries, and FillTETree checks the subparts linked to a code. User checks reach
 * utTE_AfterCheck, which updates the Ischange marks of TabEntrVo records either directly or
 * through SaveTETree, while SetCheckNode keeps parent and child boxes consistent; node Tag 1 means
 * changed and 0 unchanged. BuildParams lays out controls for the code's parameters, and the change
 * handlers set isChPrm flags by panel and call ValueChanged. isEditing is false while code fills
 * controls, so that only user actions are recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;

namespace PayGUI.PayTools.Vos
{
    public partial class Vos : System.Windows.Forms.UserControl, EvreTix.ITabUserControl2, EvreTix.ITabUserControl
    {
        /// <summary>
        /// Построение дерева территорий начислений
        /// </summary>
        private void BuildTETree()
        {
            // Both counters restart at zero on each build. CntPart ends as the number of parts and
            // CntSubPart as the largest subpart count of any one part. BuildParams uses them as
            // the maxima of unePrmPart and unePrmSubPart, so the tree should be built before
            // BuildParams reads them.
            CntSubPart = CntPart = 0;
            PayGUI.PayTools.TableEntrieces.TabEntrieceEdit te_edit = new PayGUI.PayTools.TableEntrieces.TabEntrieceEdit(ZvitClientInterface.Client.Globals.CurrentFirm, true);
            foreach (PayGUI.PayTools.TableEntrieces.TabEntriaceList tol in te_edit.ZrpTabEntrList)
            {
                UltraTreeNode utn_part = new Infragistics.Win.UltraWinTree.UltraTreeNode();
                utn_part.Text = tol.Part.ToString() + ". " + tol.Name;
                // Tag 0 means the node has no pending change; the check handlers set it to 1 and
                // SaveTETree resets it.
                utn_part.Tag = 0;
                // Part keys end in ".0", so parsing them yields subpart 0, which is how
                // utTE_AfterCheck tells a part node from a subpart node; e.g. part 3 gets key
                // "3.0".
                utn_part.Key = tol.Part.ToString() + ".0";
                utn_part.LeftImages.Add(PayGUI.Properties.Resources.folder_closed);
                utTE.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] { utn_part });
                int i = 0;
                foreach (PayGUI.PayTools.TableEntrieces.TabEntrItem toi in tol.PartItem)
                {
                    UltraTreeNode utn_subpart = new Infragistics.Win.UltraWinTree.UltraTreeNode();
                    // Subpart keys have the form "part.subpart", e.g. "3.7". FillTETree looks
                    // nodes up by this key and the check handlers parse it back into two numbers,
                    // so it must match TabEntrVo's Part and Subpart.
                    utn_subpart.Key = tol.Part.ToString() + "." + toi.Subpart.ToString();
                    utn_subpart.Text = toi.Subpart.ToString() + ". " + toi.Name;
                    utn_subpart.Tag = 0;
                    utn_part.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] { utn_subpart });
                    i++;
                }
                CntPart++;
                // Keeps the largest per-part count; e.g. parts with 4, 9 and 2 subparts leave
                // CntSubPart at 9.
                if (i > CntSubPart)
                    CntSubPart = i;
            }
            this.utTE.TabIndex = 0;
        }
        /// <summary>
        /// Очистить дерево территорий начислений
        /// </summary>
        private void ClearTETree()
        {
            // Only top-level part nodes are unchecked here; utTE_AfterCheck passes each part's new
            // state on to its subparts through SetCheckNode.
            foreach (UltraTreeNode utn_part in utTE.Nodes)
                utn_part.CheckedState = CheckState.Unchecked;
        }
        /// <summary>
        /// Выставить птичку на выбранных узлах
        /// </summary>
        /// <param name="cdvo"></param>
        private void FillTETree(int cdvo)
        {
            // With isEditing false, utTE_AfterCheck only syncs parent and child boxes and records
            // nothing in tabentr while the boxes below are set.
            isEditing = false;
            ClearTETree();
            string key;
            foreach (PayInterface.Envr.TabEntrVo vo in tabentr.TabEntrVo)
            {
                // Ischange 3 marks a record as deleted but not yet saved, so such records stay
                // unchecked; records of other codes are ignored.
                if (vo.CdVo == cdvo
                    && vo.Ischange != 3)
                {
                    key = vo.Part.ToString() + "." + vo.Subpart.ToString();
                    // Records whose part and subpart have no node in the tree are skipped.
                    // Checking a subpart makes SetCheckNode check its part, so a part shows
                    // checked when any of its subparts is.
                    UltraTreeNode tn = utTE.GetNodeByKey(key);
                    if (tn != null)
                    {
                        tn.CheckedState = CheckState.Checked;
                        // Setting the box from data is not a user change, so the node stays
                        // unmarked for SaveTETree.
                        tn.Tag = 0;
                    }
                }
            }
            isEditing = true;
        }

        /// <summary>
        /// Удалить вид освобождения из коллекции и 
        /// выставить отметку на удаление для сохранения в базе.
        /// </summary>
        /// <param name="cdvo"></param>
        private void DelTETreeByVo(int cdvo)
        {
            isEditing = false;
            // Matching records are first collected in a list and removed after the loop, so
            // TabEntrVo is not changed while it is being enumerated.
            List<PayInterface.Envr.TabEntrVo> del_te_vo = new List<PayInterface.Envr.TabEntrVo>();
            foreach (PayInterface.Envr.TabEntrVo vo in tabentr.TabEntrVo)
            {
                if (vo.CdVo == cdvo)
                {
                    // A record with Ischange 1 is removed outright; every other record of the code
                    // stays in the collection marked 3 so that its deletion can be saved.
                    if (vo.Ischange == 1)
                        del_te_vo.Add(vo);
                    else
                        vo.Ischange = 3;
                }
            }
            foreach (PayInterface.Envr.TabEntrVo vo in del_te_vo)
            {
                tabentr.TabEntrVo.Remove(vo);
            }
            isEditing = true;
        }
        /// <summary>
        /// Копировать действия для по выбранному классификатору
        /// </summary>
        /// <param name="old_cdvo"></param>
        /// <param name="new_cdvo"></param>
        private void CopyTETreeByVo(int old_cdvo, int new_cdvo)
        {
            isEditing = false;
            List<PayInterface.Envr.TabEntrVo> copy_te_vo = new List<PayInterface.Envr.TabEntrVo>();
            // Every record of old_cdvo is copied whatever its Ischange, including records marked
            // 3, as a new record for new_cdvo with the same part and subpart.
            foreach (PayInterface.Envr.TabEntrVo vo in tabentr.TabEntrVo)
                if (vo.CdVo == old_cdvo)
                {
                    copy_te_vo.Add(new PayInterface.Envr.TabEntrVo(vo.Part, vo.Subpart, new_cdvo));
                }

            // Copies are added in a second loop so the collection is not changed during its own
            // enumeration. Each copy gets Ischange 1, so a later delete or uncheck removes it
            // outright instead of marking it.
            foreach (PayInterface.Envr.TabEntrVo vo in copy_te_vo)
            {
                vo.Ischange = 1;
                tabentr.TabEntrVo.Add(vo);
            }
            isEditing = true;
        }
        /// <summary>
        /// Сохранить изменения по выбранному классификатору
        /// </summary>
        /// <param name="cdvo"></param>
        private void SaveTETree(int cdvo)
        {
            // Only part nodes tagged as changed are visited, and within them only subparts tagged
            // as changed; untagged nodes leave their records in tabentr as they are.
            int dot_idx, part, subpart;
            foreach (UltraTreeNode utn_part in utTE.Nodes)
            {
                if (utn_part.Tag != null
                    && utn_part.Tag.ToString() != "0"
                    && utn_part.HasNodes)
                {
                    foreach (UltraTreeNode utn_subpart in utn_part.Nodes)
                    {
                        if (utn_subpart.Tag != null
                            && utn_subpart.Tag.ToString() != "0"
                            && !string.IsNullOrEmpty(utn_subpart.Key))
                        {
                            try
                            {
                                // The key is split at its first dot; e.g. for "12.4", dot_idx is
                                // 2, part comes from "12" and subpart from the one character after
                                // the dot, "4".
                                dot_idx = utn_subpart.Key.IndexOf(".");
                                part = int.Parse(utn_subpart.Key.Substring(0, dot_idx));
                                subpart = int.Parse(utn_subpart.Key.Substring(dot_idx + 1, utn_subpart.Key.Length - dot_idx - 1));
                            }
                            catch
                            {
                                // A key without a dot, or with a non-numeric side, ends here as 0
                                // and 0, and the check below skips that node.
                                part = 0;
                                subpart = 0;
                            }
                            if (part != 0 && subpart != 0)
                            {
                                // GetVoInTE gives the record for this part, subpart and code; a
                                // null result means no record exists yet.
                                PayInterface.Envr.TabEntrVo tev1 = tabentr.GetVoInTE(part, subpart, cdvo);
                                //удалить 
                                if (utn_subpart.CheckedState == CheckState.Unchecked)
                                {
                                    if (tev1 != null)
                                    {
                                        // Unchecking removes a record marked 1 and marks any other
                                        // record 3 for deletion; with no record there is nothing
                                        // to undo.
                                        if (tev1.Ischange == 1)
                                            tabentr.TabEntrVo.Remove(tev1);
                                        else
                                            tev1.Ischange = 3;
                                    }
                                }
                                else
                                {
                                    if (tev1 != null)
                                    {
                                        // Re-checking a record marked 3 turns it into 2, not back
                                        // to its earlier value. Records in any other state are
                                        // left alone, and a missing record is created with
                                        // Ischange 1.
                                        if (tev1.Ischange == 3)
                                            tev1.Ischange = 2;
                                    }
                                    else
                                    {
                                        PayInterface.Envr.TabEntrVo tev2 = new PayInterface.Envr.TabEntrVo(part, subpart, cdvo);
                                        tev2.Ischange = 1;
                                        tabentr.TabEntrVo.Add(tev2);
                                    }
                                }
                                // Tags return to 0 only for subparts whose key parsed, so a node
                                // with a bad key keeps its mark; the part's tag is cleared after
                                // all its children are processed.
                                utn_subpart.Tag = 0;
                            }
                        }
                    }
                    utn_part.Tag = 0;
                }

            }
        }
        /// <summary>
        /// Установка чекбокса
        /// </summary>
        /// <param name="node"></param>
        private void SetCheckNode(UltraTreeNode node)
        {
            // The handler is detached while this method changes check states, so those changes do
            // not re-enter utTE_AfterCheck and bounce between parent and children; it is attached
            // again at the end.
            utTE.AfterCheck -= new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.utTE_AfterCheck);
            CheckState cs = node.CheckedState;
            if (node.Parent == null)
            {
                //часть
                foreach (UltraTreeNode tn in node.Nodes)
                {
                    // A part pushes its state to all its subparts. While the user is editing, each
                    // subpart whose state actually changes is tagged 1 so SaveTETree will record
                    // it; during FillTETree nothing is tagged.
                    if (isEditing && tn.CheckedState != cs)
                    {
                        tn.Tag = 1;
                    }
                    tn.CheckedState = cs;
                }
            }
            else
            {
                // A subpart recomputes its part: the part is checked if at least one sibling, this
                // node included, is checked, otherwise unchecked. For example, unchecking the last
                // checked of three subparts unchecks the part.
                bool f = false;
                foreach (UltraTreeNode tn in node.Parent.Nodes)
                {
                    if (tn.CheckedState == CheckState.Checked)
                    {
                        f = true;
                        break;
                    }
                }
                if (f)
                    node.Parent.CheckedState = CheckState.Checked;
                else
                    node.Parent.CheckedState = CheckState.Unchecked;
            }

            utTE.AfterCheck += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.utTE_AfterCheck);
        }
        /// <summary>
        /// Установка чекбокса
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void utTE_AfterCheck(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
        {
            // When isEditing is false the change comes from code such as FillTETree, and only the
            // SetCheckNode call at the end runs, keeping parent and children consistent.
            if(isEditing)
            {
                // Nodes without a key are ignored completely; they get neither record updates nor
                // the SetCheckNode sync.
                if (String.IsNullOrEmpty(e.TreeNode.Key))
                    return;
                int dot_idx,part, subpart;
                try
                {
                    // This is the same split as in SaveTETree; a part key such as "3.0" gives
                    // subpart 0.
                    dot_idx = e.TreeNode.Key.IndexOf(".");
                    part = int.Parse(e.TreeNode.Key.Substring(0, dot_idx));
                    subpart = int.Parse(e.TreeNode.Key.Substring(dot_idx + 1, e.TreeNode.Key.Length - dot_idx - 1));
                }
                catch
                {
                    part = 0;
                    subpart = 0;
                }
                // A key that failed to parse gives part 0 as well, and such a node is ignored.
                if (part == 0 || subpart == 0)
                {
                    // A part node passes its state to its subparts: SetCheckNode marks the ones it
                    // changes, and SaveTETree records them, as the subpart branch below does.
                    if (part != 0 && e.TreeNode.Parent == null)
                    {
                        e.TreeNode.Tag = 1;
                        SetCheckNode(e.TreeNode);
                        // The order matters: SaveTETree acts only on subparts that SetCheckNode
                        // has just tagged.
                        SaveTETree(_CdVo);
                        tabentr.IsChangeVoTE = true;
                        ValueChanged();
                    }
                    // Returning here skips the final SetCheckNode, which has already run for a
                    // part node.
                    return;
                }
                //выбрана подчасть
                PayInterface.Envr.TabEntrVo tev1 = tabentr.GetVoInTE(part, subpart,_CdVo);
                //удалить 
                if (e.TreeNode.CheckedState == CheckState.Unchecked)
                {
                    // These are the same Ischange rules as in SaveTETree, applied at once to the
                    // clicked subpart. Unchecking removes a record marked 1 or marks another
                    // record 3. Checking turns 3 into 2, or adds a new record with 1.
                    if (tev1 != null)
                    {
                        if (tev1.Ischange == 1)
                            tabentr.TabEntrVo.Remove(tev1);
                        else
                            tev1.Ischange = 3;
                    }
                }
                else
                {
                    if (tev1 != null)
                    {
                        if (tev1.Ischange == 3)
                            tev1.Ischange = 2;
                    }
                    else
                    {
                        PayInterface.Envr.TabEntrVo tev2 = new PayInterface.Envr.TabEntrVo(part, subpart, _CdVo);
                        tev2.Ischange = 1;
                        tabentr.TabEntrVo.Add(tev2);
                    }
                }
                // The tabentr record is already updated above. The tags on the node and its part,
                // IsChangeVoTE and ValueChanged only report that an edit happened.
                e.TreeNode.Tag = 1;
                if (e.TreeNode.Parent != null)
                    e.TreeNode.Parent.Tag = 1;
                tabentr.IsChangeVoTE = true;
                ValueChanged();
                
            }
            // Runs for every keyed subpart, editing or not, after any record update, so a subpart
            // click also refreshes its part's box.
            SetCheckNode(e.TreeNode);
        }
        /// <summary>
        /// Построение доп.параметров
        /// </summary>
        /// <param name="cdvo"></param>
        private void BuildParams(int cdvo)
        {
            // Every call rebuilds the three panels from scratch and resets the part and subpart
            // editors to disabled and 0; a code of 0 leaves everything empty.
            pPrmDlg.Controls.Clear();
            pPrmCalc.Controls.Clear();
            pPrmOther.Controls.Clear();
            this.unePrmPart.Enabled = false;
            this.unePrmSubPart.Enabled = false;
            this.unePrmSubPart.Value = 0;
            this.unePrmPart.Value = 0;
            if (cdvo == 0)
                return;
            // isEditing stays false while controls are created and filled, so setting their values
            // is not reported as a user change by CheckedChanged or ClickSpinButton.
            isEditing = false;
            // y1 is the horizontal offset of the current radio-button column and y2 its vertical
            // position. x2 and y2_i do the same for the calculation panel, and x2_o and y2_o place
            // rows in the other-parameters panel, which uses a single column. Text widths are
            // estimated at 6 pixels per character of a name.
            int y1 = 0;
            int y2 = 2;
            int x_dlg_max = 0;
            int y_dlg_step = 27;
            int width_input_oth = 1000;
            int width_nu_input = 80;

            int x2 = 0;
            int y2_i = 2;
            int x2_i = 0;
            int y2_o = 2;
            int x2_o = 0;
            int height_add = 27;
            foreach (PayData.Vos.VOPARAMRow pvr in vo_edit.ZrpVosParam.Rows)
            {
                if (pvr.CDVO == cdvo)
                {
                    // GetParamType supplies the parameter's Name and its Num input kind; a row
                    // whose type is not found gets no control.
                    PayInterface.Envr.VoGroup vparam = vo_edit.GetParamType(pvr.CD_PARAM);
                    if (vparam != null)
                    {
                        // Codes 1 to 99 become radio buttons in pPrmDlg and 100 to 199 check boxes
                        // in pPrmCalc. Codes 221 and 222 drive the part and subpart numeric
                        // editors, and all other codes get controls in pPrmOther chosen by Num.
                        if (pvr.CD_PARAM > 0 && pvr.CD_PARAM < 100)
                        {
                            if (x_dlg_max < vparam.Name.Length)
                                x_dlg_max = vparam.Name.Length;
                            // When the next button would reach the panel's bottom, a new column
                            // starts at the top. It is shifted right by the longest name seen so
                            // far times 6, plus 27; e.g. a longest name of 20 characters moves the
                            // column 147 pixels.
                            if (y2 + y_dlg_step >= pPrmDlg.ClientSize.Height)
                            {
                                y2 = 2;
                                y1 += x_dlg_max * 6 + y_dlg_step;
                            }
                            System.Windows.Forms.RadioButton rb = new System.Windows.Forms.RadioButton();
                            this.pPrmDlg.Controls.Add(rb);
                            rb.AutoSize = true;
                            rb.Location = new System.Drawing.Point(y1, y2);
                            rb.Name = "rb" + y2.ToString();
                            rb.TabStop = true;
                            rb.Text = vparam.Name;
                            // Any non-zero VAL_PARAM counts as selected, and the handler is
                            // attached only after Checked is set.
                            rb.Checked = !(pvr.VAL_PARAM == 0);
                            // Tags hold CD_PARAM boxed as a short, and the readers unbox them with
                            // a (short) cast, so storing any other numeric type would throw
                            // InvalidCastException.
                            rb.Tag = (short)pvr.CD_PARAM;
                            rb.UseVisualStyleBackColor = true;
                            rb.CheckedChanged += new System.EventHandler(this.CheckedChanged);
                            y2 = y2 + y_dlg_step;
                        }
                        else if (pvr.CD_PARAM >= 100 && pvr.CD_PARAM < 200)
                        {
                            if (x2_i < vparam.Name.Length)
                                x2_i = vparam.Name.Length;
                            if (y2_i + y_dlg_step >= pPrmCalc.ClientSize.Height)
                            {
                                y2_i = 2;
                                x2 += x2_i * 6 + y_dlg_step;
                            }
                            CheckBox chb = new CheckBox();
                            pPrmCalc.Controls.Add(chb);
                            chb.AutoSize = true;
                            chb.Location = new System.Drawing.Point(x2, y2_i);
                            chb.Name = "cbCalc" + y2_i.ToString();
                            chb.TabStop = true;
                            chb.Text = vparam.Name;
                            chb.Checked = !(pvr.VAL_PARAM == 0);
                            chb.Tag = (short)pvr.CD_PARAM;
                            chb.UseVisualStyleBackColor = true;
                            chb.CheckedChanged += new System.EventHandler(this.CheckedChanged);
                            y2_i = y2_i + y_dlg_step;
                        }
                        else if (pvr.CD_PARAM == 221 || pvr.CD_PARAM == 222)
                        {
                            if (pvr.CD_PARAM == 221)
                            {
                                // The maxima come from the counts of the last BuildTETree, and
                                // VAL_PARAM is shown as the current value.
                                unePrmPart.MaxValue = CntPart;
                                this.unePrmPart.Enabled = true;
                                this.unePrmPart.Value = pvr.VAL_PARAM;
                            }
                            if (pvr.CD_PARAM == 222)
                            {
                                unePrmSubPart.MaxValue = CntSubPart;
                                this.unePrmSubPart.Enabled = true;
                                this.unePrmSubPart.Value = pvr.VAL_PARAM;
                            }
                        }
                        else
                        {
                            // Num 0 is a boolean flag shown as a check editor 1000 pixels wide. A
                            // name of 167 or more characters, which is over 1000 pixels at 6 per
                            // character, gets 19 extra pixels of height.
                            if (vparam.Num == 0)
                            {
                                if (vparam.Name.Length * 6 > width_input_oth)
                                    height_add = 19;
                                else
                                    height_add = 0;
                                Infragistics.Win.UltraWinEditors.UltraCheckEditor utcb = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
                                pPrmOther.Controls.Add(utcb);
                                utcb.AutoSize = false;
                                utcb.Location = new System.Drawing.Point(x2_o, y2_o);
                                utcb.Name = "cbOther" + y2_o.ToString();
                                utcb.TabStop = true;
                                utcb.Text = vparam.Name;
                                utcb.Width = width_input_oth;
                                // Height grows by height_add plus 8. The same height_add is added
                                // to y2_o after this branch, so the next row moves down by 27 or
                                // 46 pixels.
                                utcb.Height += height_add + 8;
                                utcb.Checked = !(pvr.VAL_PARAM == 0);
                                utcb.Tag = (short)pvr.CD_PARAM;

                                utcb.CheckedChanged += new System.EventHandler(this.CheckedChanged);
                            }
                            else
                            {
                                // Num 1 is a whole number and Num 2 a number with two decimals;
                                // both are capped at 1000 and followed by a label carrying the
                                // name.
                                if (vparam.Num == 1 || vparam.Num == 2)
                                {
                                    System.Windows.Forms.NumericUpDown nud = new System.Windows.Forms.NumericUpDown();
                                    pPrmOther.Controls.Add(nud);
                                    if (vparam.Num == 1)
                                        nud.DecimalPlaces = 0;
                                    else
                                        nud.DecimalPlaces = 2;

                                    nud.Width = width_nu_input;
                                    nud.AutoSize = false;
                                    nud.Location = new System.Drawing.Point(x2_o, y2_o);
                                    nud.Name = "nudOther" + y2_o.ToString();
                                    nud.Maximum = 1000;
                                    nud.TabStop = true;
                                    nud.Value = (decimal)pvr.VAL_PARAM;
                                    nud.Tag = (short)pvr.CD_PARAM;
                                    nud.ValueChanged += CheckedChanged;

                                    Infragistics.Win.Misc.UltraLabel utl = new Infragistics.Win.Misc.UltraLabel();
                                    pPrmOther.Controls.Add(utl);
                                    utl.AutoSize = false;
                                    // The label starts 7 pixels after the 80-pixel input, that is
                                    // 80 + 27 - 20 = 87 pixels from the row start.
                                    utl.Location = new System.Drawing.Point(x2_o + width_nu_input + y_dlg_step - 20, y2_o);
                                    utl.Name = "ulOther" + y2_o.ToString();
                                    utl.TabStop = true;
                                    utl.Width = width_input_oth;
                                    utl.Text = vparam.Name;
                                    // A name of 167 or more characters, at 6 pixels each, reaches
                                    // the label width and adds 10 pixels of height.
                                    if (vparam.Name.Length * 6 >= utl.Width)
                                        height_add = 10;
                                    else
                                        height_add = 0;
                                    utl.Height += height_add;

                                    // When the label is taller than the input, the input moves
                                    // down by half the difference so it is centered on the label;
                                    // e.g. heights 33 and 23 move it down 5 pixels.
                                    if (nud.Height < utl.Height)
                                    {
                                        int dh = (utl.Height - nud.Height)/2;
                                        nud.Location = new System.Drawing.Point(x2_o, y2_o + dh);
                                    }
                                }
                                else if (vparam.Num == 3)
                                {
                                    // Num 3 is a list of codes: a label row, then a read-only text
                                    // editor below it with a "..." button to add a code and an "X"
                                    // button to clear, both handled by uT_EditorButtonClick.
                                    Infragistics.Win.Misc.UltraLabel utl = new Infragistics.Win.Misc.UltraLabel();
                                    pPrmOther.Controls.Add(utl);
                                    utl.AutoSize = false;
                                    utl.Location = new System.Drawing.Point(x2_o, y2_o);
                                    utl.Name = "ulOther" + y2_o.ToString();
                                    utl.TabStop = true;
                                    utl.Width = width_input_oth;
                                    utl.Text = vparam.Name;

                                    Infragistics.Win.UltraWinEditors.EditorButton showButton = new Infragistics.Win.UltraWinEditors.EditorButton("show");
                                    Infragistics.Win.UltraWinEditors.EditorButton delButton = new Infragistics.Win.UltraWinEditors.EditorButton("del");
                                    showButton.Key = "show";
                                    showButton.Text = "...";
                                    delButton.Key = "del";
                                    delButton.Text = " X ";
                                    if (vparam.Name.Length * 6 >= utl.Width)
                                        height_add = 10;
                                    else
                                        height_add = 0;
                                    utl.Height += height_add;
                                    // The editor is placed one row plus 5 pixels below the label,
                                    // and the common step after the branch moves past it too, so
                                    // this kind takes two rows.
                                    y2_o = y2_o + y_dlg_step + height_add + 5;

                                    Infragistics.Win.UltraWinEditors.UltraTextEditor utl2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
                                    pPrmOther.Controls.Add(utl2);
                                    utl2.AutoSize = false;
                                    utl2.Location = new System.Drawing.Point(x2_o, y2_o);
                                    utl2.Name = "uTOther" + y2_o.ToString();
                                    utl2.TabStop = true;
                                    utl2.Width = 150;
                                    utl2.ReadOnly = true;
                                    // Only when VAL_PARAM is 1 are the stored values fetched
                                    // through the environment provider's IPayVos service. They are
                                    // joined with ", " as whole numbers; e.g. rows 5 and 12 give
                                    // "5, 12".
                                    if (pvr.VAL_PARAM == 1)
                                    {
                                        PayData.Vos.VOPARAMDataTable vosmulty = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayVos)) as PayInterface.IPayVos).GetVosMultyParam(ZvitClientInterface.Client.Globals.CurrentFirm, cdvo, pvr.CD_PARAM);
                                        if (vosmulty != null && vosmulty.Rows.Count != 0)
                                        {
                                            foreach (PayData.Vos.VOPARAMRow pvrrow in vosmulty.Rows)
                                            {
                                                string cd;
                                                cd = Convert.ToInt32(pvrrow.VAL_PARAM).ToString();
                                                if (String.IsNullOrEmpty(utl2.Text))
                                                    utl2.Text = cd;
                                                else
                                                    utl2.Text = String.Format("{0}, {1}", utl2.Text, cd);
                                            }
                                        }
                                    }
                                    utl2.Tag = (short)pvr.CD_PARAM;

                                    utl2.ButtonsRight.Add(showButton);
                                    utl2.ButtonsRight.Add(delButton);
                                    utl2.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uT_EditorButtonClick);
                                    utl2.ValueChanged += new System.EventHandler(this.CheckedChanged);
                                }
                            }
                            // A Num other than 0 to 3 creates no control but still advances y2_o,
                            // leaving an empty row.
                            y2_o = y2_o + y_dlg_step + height_add;
                        }

                    }
                }
            }
            isEditing = true;
        }
        /// <summary>
        /// Реакция на кнопки параметров типа таблица
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uT_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // Only UltraTextEditor senders, the list editors built by BuildParams, are handled.
            Infragistics.Win.UltraWinEditors.UltraTextEditor utl = sender as Infragistics.Win.UltraWinEditors.UltraTextEditor;
            if (utl == null)
                return;
            //показать таблицу
            if (e.Button.Key == "show")
            {
                long id = 0;
                // The handbook passed to GetRecord is 489, or 475 when the editor's tag is
                // parameter 330; id is always 0 here.
                short tag=(short)utl.Tag;
                int cdspr=489;
                if (tag == 330)
                    cdspr = 475;
                Dictionary<string, object> dict = PayGUI.PayTools.HandBook.HandBookEdit.GetRecord(cdspr, id);
                // An empty dictionary changes nothing. Otherwise its CODE value is appended after
                // a comma, and a missing CODE key is logged rather than thrown.
                if (dict.Count > 0)
                {
                    try
                    {
                        string cd = dict["CODE"].ToString();
                        if (String.IsNullOrEmpty(utl.Text))
                            utl.Text = cd;
                        else
                            utl.Text = String.Format("{0}, {1}", utl.Text, cd);
                        // Index 3 of isChPrm is the flag of the pPrmOther panel, the same one
                        // CheckedChanged sets for these editors.
                        isChPrmGlb = isChPrm[3] = true;
                        ValueChanged();
                    }
                    catch (Exception ex)
                    {
                        MELVILIA.Config.Logger.LogException("uT_EditorButtonClick", ex);
                    }

                }
            }
            else if (e.Button.Key == "del") //удалить
            {
                // "X" clears every listed code at once, not only the last one.
                utl.Text = null;
                isChPrmGlb = isChPrm[3] = true;
                ValueChanged();
            }
        }

        /// <summary>
        /// Обработка нажатия кнопок вверх, вниз у числового поля
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickSpinButton(object sender, Infragistics.Win.UltraWinEditors.SpinButtonClickEventArgs e)
        {
            double val, step, max;
            // Acts only on spin buttons of UltraNumericEditor controls, and only while isEditing
            // is true.
            Infragistics.Win.UltraWinEditors.UltraNumericEditor nud = sender as Infragistics.Win.UltraWinEditors.UltraNumericEditor;
            if (nud == null || isEditing == false)
                return;
            try
            {
                // The step is applied by hand, and only when the result stays within the bounds.
                // For example, value 5, step 1 and MaxValue 6 give 6; a further click would give 7
                // and is ignored.
                if (e.ButtonType == Infragistics.Win.UltraWinEditors.SpinButtonItem.NextItem)
                {
                    // Values are read through ToString and parsed as double. A value that fails to
                    // parse, or a null Value, ends in the empty catch and leaves the editor
                    // unchanged.
                    val = Double.Parse(nud.Value.ToString());
                    step = double.Parse(nud.SpinIncrement.ToString());
                    max = double.Parse(nud.MaxValue.ToString());
                    if ((val + step) <= max)
                    {
                        nud.Value = val + step;
                        // Index 2 of isChPrm marks a change made through these spin buttons.
                        isChPrmGlb = isChPrm[2] = true;
                        ValueChanged();
                    }
                }
                else if (e.ButtonType == Infragistics.Win.UltraWinEditors.SpinButtonItem.PreviousItem)
                {
                    val = Double.Parse(nud.Value.ToString());
                    step = double.Parse(nud.SpinIncrement.ToString());
                    // Here max holds MinValue, the lower bound.
                    max = double.Parse(nud.MinValue.ToString());
                    if ((val - step) >= max)
                    {
                        nud.Value = val - step;
                        isChPrmGlb = isChPrm[2] = true;
                        ValueChanged();
                    }
                }
            }
            catch
            {

            }

        }
        /// <summary>
        /// Обработка буллева эдитора
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckedChanged(object sender, EventArgs e)
        {
            // Changes made while BuildParams fills the controls are ignored.
            if (!isEditing)
                return;
            Control c = sender as Control;
            if (c == null)
                return;
            // Controls whose tag ValidateTag rejects set no flag.
            if (!ValidateTag(c))
                return;
            // The flag index follows the panel holding the control: 0 for pPrmDlg, 1 for pPrmCalc,
            // 3 for pPrmOther. Controls in any other container set nothing.
            if (c.Parent == pPrmDlg)
            {
                isChPrmGlb = isChPrm[0] = true;
                ValueChanged();
            }
            else if (c.Parent == pPrmCalc)
            {
                isChPrmGlb = isChPrm[1] = true;
                ValueChanged();
            }
            else if (c.Parent == pPrmOther)
            {
                isChPrmGlb = isChPrm[3] = true;
                ValueChanged();
            }
        }
        /// <summary>
        /// Отметить в словаре выбранные булевы параметры
        /// </summary>
        /// <param name="dict"></param>
        /// <returns>Количество отмеченных параметров</returns>
        private int ValidateBoolParams( IDictionary<short, NameAndBool> dict)
        {
            // Sets Flag true, keeping the Name, for each dict entry whose code belongs to a
            // checked box in pPrmCalc or a checked editor in pPrmOther, and counts them. Entries
            // of unchecked boxes keep whatever Flag they had, and the result is 0 when nothing is
            // checked.
            int res = 0;
            // The casts assume every control in pPrmCalc is a CheckBox with a short tag, as
            // BuildParams creates them.
            foreach (CheckBox checkBox in pPrmCalc.Controls.Cast<Control>()
                .Where(control => control != null)
                .Where(control => dict.ContainsKey((short) control.Tag))
                .Where(control => ((CheckBox) control).CheckState == CheckState.Checked))
            {
                // The entry is replaced with a new NameAndBool that carries the old Name, rather
                // than being edited in place.
                dict[(short) checkBox.Tag] = new NameAndBool
                {
                    Flag = true,
                    Name = dict[(short) checkBox.Tag].Name
                };
                res++;
            }
            
            // The Tag filter skips the labels, which BuildParams leaves untagged. The cast assumes
            // dict holds only codes of Num 0 parameters, since the number and list editors in this
            // panel carry tags too.
            foreach (UltraCheckEditor checkBox in pPrmOther.Controls.Cast<Control>()
                .Where(control => control != null)
                .Where(control => control.Tag != null)
                .Where(control => dict.ContainsKey((short) control.Tag))
                .Where(control => ((UltraCheckEditor) control).Checked))
            {
                dict[(short) checkBox.Tag] = new NameAndBool
                {
                    Flag = true,
                    Name = dict[(short) checkBox.Tag].Name
                };
                res++;
            }

            return res;
        }

    }
}

/*
 * Hides and disables the toolbar buttons named in AccListDisabledBotton, both on the main window
 * and in a document's disabled and invisible menu lists. It also reads license info once per
 * control, keeps and restores which top-level ugDocTree rows the user collapsed, and builds a
 * form-to-invoice code map for TELDANEXFunc. The remaining members check the selected row's child
 * forms for repeated types, write log events that describe a card, and lay out the control.
 * Collapse state lives in collapseCards: the collapse and expand handlers keep it current,
 * refreshCollapsed applies it back, and RefreshGrd stops expansions during a refresh from erasing
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MELVILIA.Document;
using MELVILIA.Report;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Doc.DocProps;
using ZvitData;
using System.IO.Compression;
using MELVILIA.Config;
using ZvitInterface.ExeCryptor;
using EvreTix.Properties;
using Infragistics.Win.UltraWinDock;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using TXTextControl;
using System.Linq;

namespace EvreTix.TELDANEX.Contribution
{
    public partial class UCContribution : UserControl, ITabUserControl2, ITabUserControl, ITabPropsDocEditAdapter
    {
        /// <summary>
        /// Looks up each name from AccListDisabledBotton on the main window and both disables and
        /// hides that tool. Names with no matching tool are skipped, and nothing happens while
        /// either the main window or the list is null.
        /// </summary>
        private void AccessDisabledButtonTool()
        {
            if (_MainWindow == null || AccListDisabledBotton == null)
                return;
            ButtonTool _tool = null;
            foreach (string s in AccListDisabledBotton)
            {
                _tool = _MainWindow.GetButtonToolByName(s);
                if (_tool != null)
                {
                    _tool.SharedProps.Enabled = false;
                    _tool.SharedProps.Visible = false;
                }
            }
        }

        /// <summary>
        /// Merges AccListDisabledBotton into both the disabled and the invisible menu lists of Doc,
        /// so each listed name ends up in both. A null target list is created, an empty one takes
        /// the whole range, and a non-empty one gets only the names it lacks, so repeated calls add
        /// nothing new. Doc is passed by ref, so assigning a new list reaches the caller even if
        /// ZDocumentImplData is a struct.
        /// </summary>
        private void DocAddDisabledMenuItemsList(ref ZvitInterface.ZDocumentImplData Doc)
        {
            if (AccListDisabledBotton == null)
                return;

            if (Doc.DisabledMenuItemsList == null)
            {
                Doc.DisabledMenuItemsList = new List<string>();
                Doc.DisabledMenuItemsList.AddRange(AccListDisabledBotton);
            }
            else if (Doc.DisabledMenuItemsList.Count == 0)
                Doc.DisabledMenuItemsList.AddRange(AccListDisabledBotton);
            else
            {
                foreach (string s in AccListDisabledBotton)
                {
                    // IndexOf uses ordinal, case-sensitive string equality, so names that differ
                    // only in case are both kept.
                    if (Doc.DisabledMenuItemsList.IndexOf(s) < 0)
                        Doc.DisabledMenuItemsList.Add(s);
                }
            }

            if (Doc.InVisibleMenuItemsList == null)
            {
                Doc.InVisibleMenuItemsList = new List<string>();
                Doc.InVisibleMenuItemsList.AddRange(AccListDisabledBotton);
            }
            else if (Doc.InVisibleMenuItemsList.Count == 0)
                Doc.InVisibleMenuItemsList.AddRange(AccListDisabledBotton);
            else
            {
                foreach (string s in AccListDisabledBotton)
                {
                    if (Doc.InVisibleMenuItemsList.IndexOf(s) < 0)
                        Doc.InVisibleMenuItemsList.Add(s);
                }
            }
        }

        /// <summary>
        /// Runs its body once: licInfoLoaded is set at the end whatever the outcome, so later calls
        /// return at once. isPayExists is only ever set to true here, when module 49153 is enabled
        /// for the current firm, license info exists and demo mode is off.
        /// </summary>
        private void LoadLicSubSystems()
        {
            if (!licInfoLoaded)
            {
                int[] prtcts = MELVILIAEnvironment.GetObject<IProtect>().GetEnabledModules(Globals.CurrentFirm).ToArray();

                if (prtcts.Contains(49153))
                {
                    DateTime nowLic = DateTime.Today;

                    if (_MainWindow.LicenseInfo != null && !ZvitClientInterface.Client.Globals.DemoMode)
                    {
                        foreach (LicInfo.PriceItem itm in _MainWindow.LicenseInfo.Prices)
                        {
                            // Only the first price item numbered 9 or 29 is judged: the loop
                            // breaks on it whether or not it is still valid, so a later item with
                            // the other number is never checked. Today is compared with Expiry, so
                            // an item expiring today still counts.
                            if (itm.Num == 9 || itm.Num == 29)
                            {
                                if (nowLic <= itm.Expiry)
                                    isPayExists = true;
                                break;
                            }
                        }
                    }
                }

                licInfoLoaded = true;
            }
        }

        /// <summary>
        /// Joins the CARDCODE values of collapsed top-level rows in grid order; for rows 12
        /// (collapsed), 15 (expanded) and 20 (collapsed) it gives "12;20", and with no collapsed
        /// row it gives an empty string. The separator is written only before a second or later
        /// value, so the string never starts or ends with ";".
        /// </summary>
        private string CollapseRows
        {
            get
            {
                StringBuilder b = new StringBuilder();
                foreach (UltraGridRow row in ugDocTree.Rows)
                {
                    if (!row.Expanded)
                        b.Append((b.Length > 0 ? ";" : string.Empty) + row.Cells["CARDCODE"].Value.ToString());
                }
                return b.ToString();
            }
        }

        /// <summary>
        /// Меняем ExpandedState всех таблиц на сохраненный
        /// </summary>
        private void refreshCollapsed()
        {
            // With nothing saved the current expansion is left as it is; otherwise every top-level
            // row is set explicitly, so rows expanded by default also end up matching the saved
            // list.
            if (collapseCards.Count < 1)
                return;

            foreach (UltraGridRow row in ugDocTree.Rows)
            {
                // The cell value is unboxed with a (long) cast, so CARDCODE must hold Int64
                // values; a boxed int or decimal would throw InvalidCastException.
                if (collapseCards.IndexOf((long)row.Cells["CARDCODE"].Value) >= 0)
                    row.Expanded = false;
                else
                    row.Expanded = true;
            }
        }

        /// <summary>
        /// Adds the CARDCODE only once; because collapseCards never holds a code twice, the single
        /// Remove in the expand handler is enough to clear it.
        /// </summary>
        private void ugDocTree_AfterRowCollapsed(object sender, RowEventArgs e)
        {
            if (collapseCards.IndexOf((long)e.Row.Cells["CARDCODE"].Value) < 0)
                collapseCards.Add((long)e.Row.Cells["CARDCODE"].Value);
        }

        private void ugDocTree_AfterRowExpanded(object sender, RowEventArgs e)
        {
            // While RefreshGrd is set, expansions leave collapseCards alone, so rows expanded
            // during a grid refresh keep their saved collapsed state for refreshCollapsed to
            // restore.
            if (RefreshGrd)
                return;
            
            if (collapseCards.IndexOf((long)e.Row.Cells["CARDCODE"].Value) >= 0)
                collapseCards.Remove((long)e.Row.Cells["CARDCODE"].Value);
        }

        /// <summary>
        /// Works only when InZvit is set and GetShortCutCode returns a positive code. The FORMCODE
        /// of the returned row selects one of three source sets (9876, 9715, or any other value),
        /// and IsCurrFirmJur selects the target codes. The map goes to ConvertTELDANEXFormToNakl
        /// together with the code, source code, PerDate and PerType; formAND is created empty and
        /// passed on as it is.
        /// </summary>
        private void crtNaklFormFromTELDANEX_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.Client.Globals.InZvit)
                return;

            Dictionary<long, long> formAND = new Dictionary<long, long>();
            long tmpFormCode = 0L;
            UltraGridRow rowForm = null;

            tmpFormCode = GetShortCutCode(out rowForm);
            if (tmpFormCode > 0)
            {
                // Relies on GetShortCutCode also returning the row whenever the code is positive.
                long sourceCode = Convert.ToInt64(rowForm.Cells["FORMCODE"].Value);

                Dictionary<long, long> formFroAdd = new Dictionary<long, long>();
                // Dictionary.Add throws on a repeated key, so each source key may appear only once
                // within a set.
                if (sourceCode == 9876) //9876
                {
                    if (ZvitClientInterface.Client.Globals.IsCurrFirmJur)
                    {
                        // For a given firm kind all three sets map to the same ten target codes in
                        // the same order; only the source keys differ, so adding a target means
                        // adding it to every set.
                        formFroAdd.Add(9876, 9215); //9215
                        formFroAdd.Add(9877, 9216); //9216
                        formFroAdd.Add(9879, 9219); //9219
                        formFroAdd.Add(9882, 9220); //9220
                        formFroAdd.Add(9883, 9221); //9221
                        formFroAdd.Add(9888, 9222); //9222
                        formFroAdd.Add(9889, 9223); //9223
                        formFroAdd.Add(9884, 9224); //9224
                        formFroAdd.Add(9885, 9226); //9226
                        formFroAdd.Add(9886, 9227); //9227
                    }
                    else
                    {
                        formFroAdd.Add(9876, 9182); //форма 1ДФ 9876 до накладной 9182
                        formFroAdd.Add(9877, 9187); //форма 1ДФ Окладники 9877 до накладной 9187
                        formFroAdd.Add(9879, 9192); //форма 1ДФ Почасовики 9879 до накладной 9192
                        formFroAdd.Add(9882, 9193); //форма 1ДФ Грант 9882 до накладной 9193
                        formFroAdd.Add(9883, 9194); //форма 1ДФ не резиденты 9883 до накладной 9194
                        formFroAdd.Add(9888, 9195); //форма 1ДФ вооруженных сил Ук 9888 до накладной 9195
                        formFroAdd.Add(9889, 9196); //форма 1ДФ вооруженных сил Рос 9889 до накладной 9196
                        formFroAdd.Add(9884, 9197); //форма 1ДФ обучение 9884 до накладной 9197
                        formFroAdd.Add(9885, 9201); //форма 1ДФ студенты 9885 до накладной 9201
                        formFroAdd.Add(9886, 9202); //форма 1ДФ телеведущие 9886 до накладной 9202
                    }
                }
                else if (sourceCode == 9715) //9876-> 9715 (new)
                {
                    if (ZvitClientInterface.Client.Globals.IsCurrFirmJur)
                    {
                        formFroAdd.Add(9715, 9215); //9215
                        formFroAdd.Add(9709, 9216); //9216
                        formFroAdd.Add(9716, 9219); //9219
                        formFroAdd.Add(9717, 9220); //9220
                        formFroAdd.Add(9718, 9221); //9221
                        formFroAdd.Add(9744, 9222); //9222
                        formFroAdd.Add(9719, 9223); //9223
                        formFroAdd.Add(9720, 9224); //9224
                        formFroAdd.Add(9721, 9226); //9226
                        formFroAdd.Add(9722, 9227); //9227
                    }
                    else
                    {
                        formFroAdd.Add(9715, 9182); //форма 1ДФ 9876 до накладной 9182
                        formFroAdd.Add(9709, 9187); //форма 1ДФ Окладники 9877 до накладной 9187
                        formFroAdd.Add(9716, 9192); //форма 1ДФ Почасовики 9879 до накладной 9192
                        formFroAdd.Add(9717, 9193); //форма 1ДФ Грант 9882 до накладной 9193
                        formFroAdd.Add(9718, 9194); //форма 1ДФ не резиденты 9883 до накладной 9194
                        formFroAdd.Add(9744, 9195); //форма 1ДФ вооруженных сил Ук 9888 до накладной 9195
                        formFroAdd.Add(9719, 9196); //форма 1ДФ вооруженных сил Рос 9889 до накладной 9196
                        formFroAdd.Add(9720, 9197); //форма 1ДФ обучение 9884 до накладной 9197
                        formFroAdd.Add(9721, 9201); //форма 1ДФ студенты 9885 до накладной 9201
                        formFroAdd.Add(9722, 9202); //форма 1ДФ телеведущие 9886 до накладной 9202
                    }
                }
                else
                {
                    if (ZvitClientInterface.Client.Globals.IsCurrFirmJur)
                    {
                        formFroAdd.Add(8957, 9215); //9215
                        formFroAdd.Add(8956, 9216); //9216
                        formFroAdd.Add(8955, 9219); //9219
                        formFroAdd.Add(8954, 9220); //9220
                        formFroAdd.Add(8953, 9221); //9221
                        formFroAdd.Add(8952, 9222); //9222
                        formFroAdd.Add(8951, 9223); //9223
                        formFroAdd.Add(8947, 9224); //9224
                        formFroAdd.Add(8948, 9226); //9226
                        formFroAdd.Add(8949, 9227); //9227
                    }
                    else
                    {
                        formFroAdd.Add(8957, 9182); //Додаток 1.1
                        formFroAdd.Add(8956, 9187); //Додаток 1.2
                        formFroAdd.Add(8955, 9192); //Додаток 2.1
                        formFroAdd.Add(8954, 9193); //Додаток 2.2
                        formFroAdd.Add(8953, 9194); //Додаток 2.3
                        formFroAdd.Add(8952, 9195); //Додаток 2.4
                        formFroAdd.Add(8951, 9196); //Додаток 2.5
                        formFroAdd.Add(8947, 9197); //Додаток 2.6
                        formFroAdd.Add(8948, 9201); //Додаток 2.7
                        formFroAdd.Add(8949, 9202); //Додаток 2.8
                    }
                }

                EvreTix.TELDANEX.TELDANEXFunc.ConvertTELDANEXFormToNakl(formFroAdd, formAND, tmpFormCode, sourceCode, PerDate, PerType);
            }
        }

        /// <summary>
        /// Проверяет, нет ли среди форм выбранной строки повторяющихся типов; если есть - сообщение + false
        /// </summary>
        private Boolean CheckDuplicateFormType()
        {
            UltraGridRow currRow = null;
            GetShortCutCode(out currRow); //это строка выбранного состояния

            List<DocFormType> lstTypes = new List<DocFormType>(); //здесь будем собирать типы 

            // With no selected row the result is true. Rows whose FORM_TYPE or FORMCODE is null,
            // DBNull or not positive are skipped, and the check stops at the first repeat.
            if (currRow != null)
            {
                // Only the direct rows of the first child band are scanned.
                foreach (UltraGridRow row in currRow.ChildBands[0].Rows)
                {
                    if (row.Cells["FORM_TYPE"].Value != null &&
                        row.Cells["FORM_TYPE"].Value != DBNull.Value &&
                        row.Cells["FORMCODE"].Value != null &&
                        row.Cells["FORMCODE"].Value != DBNull.Value)
                    {
                        int checkType = Convert.ToInt32(row.Cells["FORM_TYPE"].Value);
                        long tmpFormCode = Convert.ToInt64(row.Cells["FORMCODE"].Value);

                        if (checkType > 0 && tmpFormCode > 0)
                        {
                            DocFormType tmpType = new DocFormType { Form_Type = checkType, FormCode = tmpFormCode };

                            // Contains uses DocFormType's Equals, so what counts as a repeat is
                            // decided by that type's equality over the pair built here.
                            if (lstTypes.Contains(tmpType))
                            {
                                //duplicate
                                MsgBox.Show(MonthPers.DuplicateFormType, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                            else
                            {
                                lstTypes.Add(tmpType);
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Passes a null dictionary, so the card's fields are read by CARDCODE.
        /// </summary>
        private static void AddLogEvent(long CARDCODE, LogEnum logEnum)
        {
            AddLogEvent(CARDCODE, logEnum, null);
        }

        /// <summary>
        /// Passes -1 as CARDCODE, which is only used for a lookup if dic is null.
        /// </summary>
        private static void AddLogEvent(LogEnum logEnum, Dictionary<string, object> dic)
        {
            AddLogEvent(-1, logEnum, dic);
        }

        private static void AddLogEvent(long CARDCODE, LogEnum logEnum, Dictionary<string, object> dic)
        {
            // Without a dictionary the card fields are read by CARDCODE; a deleted card's fields come
            // from the caller, read before the delete. The lookup is expected to return PERDATE,
            // PERTYPE, DOCNAME and FORM.
            if (dic == null)
                dic = ObjHelper.GetReps.GetCardFieldsData(CARDCODE, new string[] { "PERDATE", "PERTYPE", "DOCNAME", "FORM" });
            // DOCNAME is only read from a non-empty dictionary, so an empty one is skipped here
            // and below.
            if (dic.Count > 0 && Convert.ToString(dic["DOCNAME"]) == string.Empty)
            {
                // Remove followed by Add replaces the empty DOCNAME with a fixed report title, so
                // the log line still names a document.
                dic.Remove("DOCNAME");
                dic.Add("DOCNAME", "Додаток 4 Звіт про суми нарахованої заробітної плати застрахованих осіб та суми нарахованого єдиного внеску на загальнообов’язкове державне соціальне страхування");
            }
            if (dic.Count > 0)
            {
                // A missing key throws KeyNotFoundException. FORM is narrowed to int and PERTYPE
                // cast to EPeriodType. The event text is the period name, a space, the CHARCODE
                // found for FORM, a space and the document name.
                DateTime PerDate = Convert.ToDateTime(dic["PERDATE"]);
                int FORMCODE = Convert.ToInt32(dic["FORM"]);
                int PerType = Convert.ToInt32(dic["PERTYPE"]);
                string CHARCODE = ObjHelper.GetReps.GetCHARCODEByFormCode(FORMCODE);
                string m_DocName = Convert.ToString(dic["DOCNAME"]);
                Globals.CurrentEvent(logEnum, PeriodInfo.GetPeriodAnsiName(PerDate, (EPeriodType)PerType, true) + " " + CHARCODE + " " + m_DocName);
            }
        }

        /// <summary>
        /// The _PropsTabViewer Action handler is detached only while disposing with a non-null
        /// components container. Removing a handler that was never added has no effect.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                if (_PropsTabViewer != null)
                    _PropsTabViewer.Action -= new EventHandler<DocPropsActionEventArgs>(_PropsTabViewer_Action);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up a read-only grid bound to docTreeBS, with no add, delete, update or column
        /// moving and multi-column sort on header click, wired to the row and cell handlers above.
        /// The tool strip holding the period and year combos, the label and the splitter all start
        /// hidden; both combos share tsComboPeriod_SelectedIndexChanged. The grid is added to
        /// Controls first, so it is docked last and fills the space the top and bottom controls
        /// leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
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
            this.ugDocTree = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.docTreeBS = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsLblPer = new System.Windows.Forms.ToolStripLabel();
            this.tsComboPeriod = new System.Windows.Forms.ToolStripComboBox();
            this.tsComboYear = new System.Windows.Forms.ToolStripComboBox();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.panelOper = new System.Windows.Forms.Panel();
            this.propsSplitter = new System.Windows.Forms.Splitter();
            ((System.ComponentModel.ISupportInitialize)(this.ugDocTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.docTreeBS)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugDocTree
            // 
            this.ugDocTree.DataSource = this.docTreeBS;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugDocTree.DisplayLayout.Appearance = appearance1;
            this.ugDocTree.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.ugDocTree.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugDocTree.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugDocTree.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugDocTree.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugDocTree.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugDocTree.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugDocTree.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugDocTree.DisplayLayout.MaxColScrollRegions = 1;
            this.ugDocTree.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugDocTree.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugDocTree.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugDocTree.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugDocTree.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ugDocTree.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocTree.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocTree.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugDocTree.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugDocTree.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugDocTree.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugDocTree.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugDocTree.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugDocTree.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ugDocTree.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugDocTree.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugDocTree.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            this.ugDocTree.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugDocTree.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugDocTree.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugDocTree.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugDocTree.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDocTree.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDocTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDocTree.Location = new System.Drawing.Point(0, 25);
            this.ugDocTree.Name = "ugDocTree";
            this.ugDocTree.Size = new System.Drawing.Size(778, 331);
            this.ugDocTree.TabIndex = 17;
            this.ugDocTree.Text = "ultraGrid1";
            this.ugDocTree.AfterCellActivate += new System.EventHandler(this.ugDocTree_AfterCellActivate);
            this.ugDocTree.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugDocTree_InitializeRow);
            this.ugDocTree.AfterRowActivate += new System.EventHandler(this.ugDocTree_AfterRowActivate);
            this.ugDocTree.AfterRowCollapsed += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugDocTree_AfterRowCollapsed);
            this.ugDocTree.AfterRowExpanded += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugDocTree_AfterRowExpanded);
            this.ugDocTree.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugDocTree_DoubleClickCell);
            this.ugDocTree.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugDocTree_DoubleClickRow);
            this.ugDocTree.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ugDocTree_KeyPress);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator5,
            this.tsLblPer,
            this.tsComboPeriod,
            this.tsComboYear});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(778, 25);
            this.toolStrip1.TabIndex = 18;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsLblPer
            // 
            this.tsLblPer.Name = "tsLblPer";
            this.tsLblPer.Size = new System.Drawing.Size(45, 22);
            this.tsLblPer.Text = "Період";
            // 
            // tsComboPeriod
            // 
            this.tsComboPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsComboPeriod.Name = "tsComboPeriod";
            this.tsComboPeriod.Size = new System.Drawing.Size(121, 25);
            this.tsComboPeriod.SelectedIndexChanged += new System.EventHandler(this.tsComboPeriod_SelectedIndexChanged);
            // 
            // tsComboYear
            // 
            this.tsComboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsComboYear.Name = "tsComboYear";
            this.tsComboYear.Size = new System.Drawing.Size(75, 25);
            this.tsComboYear.SelectedIndexChanged += new System.EventHandler(this.tsComboPeriod_SelectedIndexChanged);
            // 
            // ultraLabel9
            // 
            appearance13.FontData.SizeInPoints = 13F;
            appearance13.TextVAlignAsString = "Middle";
            this.ultraLabel9.Appearance = appearance13;
            this.ultraLabel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel9.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(778, 25);
            this.ultraLabel9.TabIndex = 38;
            this.ultraLabel9.Visible = false;
            // 
            // panelOper
            // 
            this.panelOper.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelOper.Location = new System.Drawing.Point(0, 359);
            this.panelOper.Name = "panelOper";
            this.panelOper.Size = new System.Drawing.Size(778, 26);
            this.panelOper.TabIndex = 39;
            // 
            // propsSplitter
            // 
            this.propsSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.propsSplitter.Location = new System.Drawing.Point(0, 356);
            this.propsSplitter.Name = "propsSplitter";
            this.propsSplitter.Size = new System.Drawing.Size(778, 3);
            this.propsSplitter.TabIndex = 40;
            this.propsSplitter.TabStop = false;
            this.propsSplitter.Visible = false;
            // 
            // UCContribution
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugDocTree);
            this.Controls.Add(this.propsSplitter);
            this.Controls.Add(this.panelOper);
            this.Controls.Add(this.ultraLabel9);
            this.Controls.Add(this.toolStrip1);
            this.Name = "UCContribution";
            this.Size = new System.Drawing.Size(778, 385);
            this.Load += new System.EventHandler(this.UCContribution_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ugDocTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.docTreeBS)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private delegate void UpdateProgressBarDelegate(object waitObject, int max, int current);
    }
}

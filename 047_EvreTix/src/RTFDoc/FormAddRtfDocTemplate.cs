/*
 * A dialog that creates or edits an RTF document template held in a ZRTFTemplateImplData object.
 * The constructor stores the template and flags, then Init copies code and caption into the
 * editors, reads the multisided attributes, loads reference tables and hides the rows that do not
 * apply to the first matching part in the part list, shrinking the form by each hidden row.
 * ubOk_Click validates caption and code, runs server-side code checks, writes the chosen values
 * back into the template and closes with OK. The checkbox and sides-combo handlers rewrite the
 * template's side attributes and lists directly, but only after Init clears initPhase.
 * GenerateNewGUID compares the current editor values with the snapshot Init records.
 */
using MELVILIA.Document;
using MELVILIA.Document.Setter;
using Infragistics.Win;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared.TextControl;

namespace EvreTix.RTFDoc
{
    using Utils = ZvitClientInterface.Utils;
    public partial class FormAddRtfDocTemplate : FormZBase
    {
        #region Fields
        /// <summary>
        /// Предыдущий Чаркод
        /// </summary>
        private string _PrevCharCode;
        /// <summary>
        /// Предыдущее наименование
        /// </summary>
        private string _PrevName;
        /// <summary>
        /// Предыдущее колличество сторон
        /// </summary>
        private int _PrevSidesCount = 0;
        /// <summary>
        /// Редактировать множество сторон
        /// </summary>
        private bool _PrevMultisided = false;

        /// <summary>
        /// RTF описатель
        /// </summary>
        ZRTFTemplateImplData _RTFDocTmplData = null;

        /// <summary>
        /// Таблица разделов
        /// </summary>
        ZvitData.RTFDocDS.RDPARTDataTable _RdParts;

        /// <summary>
        /// Список разделов
        /// </summary>
        private List<RTFDocPart> _ShowPartList = null;

        /// <summary>
        /// Таблица типов документов
        /// </summary>
        private ZvitData.RTFTmplDS.HBSDOCDataTable _HBSDocTable = null;

        /// <summary>
        /// HB_PCT_TYPE
        /// </summary>
        private ZvitData.PctDS.HBPCTTYPDataTable _HBPctTable = null;

        /// <summary>
        /// HB_OP_TYPE
        /// </summary>
        private ZvitData.PctDS.HBOPTYPDataTable _HBOpTable = null;

        /// <summary>
        /// Пользовательский шаблон
        /// </summary>
        private bool IsUserTmpl = false;

        /// <summary>
        /// Пользовательский шаблон
        /// </summary>
        public bool ForAllUsers = false;

        /// <summary>
        /// Режим редактирования
        /// </summary>
        private bool _EditMode = false;
        #endregion

        #region Properties


        /// <summary>
        /// True only in edit mode when the caption, the code, the sides combo value or the
        /// multisided checkbox differs from the values recorded at the end of Init. It parses
        /// uCEdTTNSides.Value through ToString, so it expects the combo to hold a value.
        /// </summary>
        public bool GenerateNewGUID => _EditMode
                    && ((_PrevName != edCaption.Text)
                    || (_PrevCharCode != edCharCode.Text)
                    || (_PrevSidesCount != int.Parse(uCEdTTNSides.Value.ToString()))
                    || (_PrevMultisided != uchkMultisided.Checked));

        #endregion

        #region Constructor
        /// <summary>
        /// Закрытый конструктор класса (не вызывается)
        /// </summary>
        private FormAddRtfDocTemplate()
        {
            InitializeComponent();
            // Applies the shared button style to ubClose and ubAttr only outside STDU_NT interop
            // mode; ubOk is not passed.
            if (Client.Globals.InteropMode != PrgInteropMode.STDU_NT)
                Common.UI.CustomControls.SetButtonsStyle(ubClose, ubAttr);
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Получить введенный символьный код
        /// </summary>
        /// <returns></returns>
        public string GetInputedCharcode()
        {
            // Reads the code from the template data, which ubOk_Click fills from edCharCode as
            // soon as OK is pressed, even if validation then fails.
            return _RTFDocTmplData.CharCode;
        }

        /// <summary>
        /// Получить введенное наименование
        /// </summary>
        /// <returns></returns>
        public string GetInputedName()
        {
            // Reads DocName from the template data; ubOk_Click itself assigns Caption, not
            // DocName.
            return _RTFDocTmplData.DocName;
        }
        #endregion

        #region Initializing
        /// Флаг фазы инициализации диалога.
        bool initPhase = true;

        bool isImport;
        bool isCopy;
        /// <summary>
        /// Filled from the template attributes only in edit mode; together with MultisidesCount it
        /// decides whether Init starts with the multisided checkbox ticked.
        /// </summary>
        bool Multisided;
        int MultisidesCount = 0;
        /// <summary>
        /// SDocType code that uCEdSDocType_CheckedChanged compares against to force the multisided
        /// checkbox on.
        /// </summary>
        const int CONSIGNMENT_NOTE_CODE = 10072;

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="rtfTemplate">Шаблон</param>
        /// <param name="isUser">Пользовательские шаблоны</param>
        /// <param name="showPartList">Списоек шаблонов</param>
        public FormAddRtfDocTemplate ( ZRTFTemplateImplData rtfTemplate, List<RTFDocPart> showPartList, bool isUser, bool editMode, bool isimport = false, bool iscopy = false) : this()
        {
            // A null list is replaced by an empty one so the Count and Contains calls in Init and
            // ubOk_Click need no null checks.
            if (showPartList != null)
            {
                _ShowPartList = showPartList;
            }

            if (_ShowPartList == null)
            {
                _ShowPartList = new List<RTFDocPart>();
            }

            // The dialog writes its results into this object; GetInputedCharcode and
            // GetInputedName read them back from it.
            _RTFDocTmplData = rtfTemplate;

            IsUserTmpl = isUser;
            _EditMode = editMode;

            isImport = isimport;
            isCopy = iscopy;

            // Must run after the fields above are set, because Init reads _EditMode, _ShowPartList
            // and the template.
            Init();
            edCaption.Appearance.BackColor = System.Drawing.Color.Cornsilk;
            edCharCode.Appearance.BackColor = System.Drawing.Color.Cornsilk;
        }

        /// <summary>
        /// Изменить кол-во реквизитов
        /// </summary>
        /// <param name="wantedSidesCount">Кол-во реквизитов</param>
        void MakeChangesToSidesList ( List<string> list, int wantedSidesCount )
        {
            // Pads the list with empty strings, or removes items from its end, until its Count
            // equals wantedSidesCount. Example: a list of 2 with 4 wanted gains two empty entries;
            // with 1 wanted, only the last item is removed. Existing entries within the new length
            // are kept. It expects wantedSidesCount of zero or more.
            int currentSidesCount = list.Count;
            if (wantedSidesCount != currentSidesCount)
            {
                int addCount = wantedSidesCount - currentSidesCount;
                if (addCount > 0)
                {
                    for (int i = 0; i < addCount; i++)
                    {
                        list.Add(string.Empty);
                    }
                }
                else
                {
                    while (addCount < 0)
                    {
                        int index = list.Count - 1;
                        list.RemoveAt(index);
                        addCount++;
                    }
                }
            }
        }

        /// <summary>
        /// If either side list is absent, it is created through SetterVisualDocument.SetParam and
        /// seeded with two field names, then both lists are resized to the wanted count. Example: a
        /// template with no lists and a count of 3 ends with FIRM_EDRPOU, SIDE_EDRPOU_K and one
        /// empty entry. The reads after SetParam rely on it setting the ExchangeSides properties.
        /// </summary>
        void PopulateSides ( MELVILIA.Document.RTFDocument rtfDoc, int wantedSidesCount )
        {
            if (rtfDoc.ExchangeSidesEDRPOU == null)
            {
                SetterVisualDocument.SetParam(rtfDoc, "doc-route-sides-edrpou", new List<string>());
                rtfDoc.ExchangeSidesEDRPOU.Add("FIRM_EDRPOU");
                rtfDoc.ExchangeSidesEDRPOU.Add("SIDE_EDRPOU_K");
            }

            if (rtfDoc.ExchangeSidesDEPT == null)
            {
                SetterVisualDocument.SetParam(rtfDoc, "doc-route-sides-dept", new List<string>());
                rtfDoc.ExchangeSidesDEPT.Add("FIRM_DEPT");
                rtfDoc.ExchangeSidesDEPT.Add("SIDE_DEPT_K");
            }

            MakeChangesToSidesList(rtfDoc.ExchangeSidesEDRPOU, wantedSidesCount);
            MakeChangesToSidesList(rtfDoc.ExchangeSidesDEPT, wantedSidesCount);
        }
        #endregion
        /// <summary>
        /// Формирование структуры выбора раздела документа
        /// </summary>
        void Init()
        {
            // Selects the second item (value 2) before anything else, so the combo always holds a
            // value when the snapshot below parses it. The ValueChanged this raises is ignored
            // because initPhase is still true.
            uCEdTTNSides.SelectedIndex = 1;
            // The chained assignments fill the editors and record the starting values that
            // GenerateNewGUID compares against.
            _PrevCharCode = edCharCode.Text = _RTFDocTmplData.CharCode;
            _PrevName = edCaption.Text = _RTFDocTmplData.Caption;
            if (_EditMode)
            {
                if (_RTFDocTmplData.RtfDocTmpl.Attributes.ContainsKey("doc_TTNsides"))
                {
                    // int.Parse and bool.Parse below throw if the stored attribute text is
                    // malformed.
                    MultisidesCount = int.Parse(_RTFDocTmplData.RtfDocTmpl.Attributes["doc_TTNsides"]);
                }

                if (_RTFDocTmplData.RtfDocTmpl.Attributes.ContainsKey("doc_Multisided"))
                {
                    Multisided = bool.Parse(_RTFDocTmplData.RtfDocTmpl.Attributes["doc_Multisided"]);
                }
            }
            // Equivalent to MultisidesCount > 0 || Multisided.
            if ((MultisidesCount > 0 && !Multisided) || Multisided)
            {
                uchkMultisided.Checked = true;
                // The combo stores the sides count minus one, and SetSidesCount adds the one back.
                // Example: doc_TTNsides "3" selects value 2. This line reads the attribute
                // directly, so it expects doc_TTNsides to be present whenever doc_Multisided is
                // true. The CheckedChanged raised by the line above returns early because
                // initPhase is true.
                uCEdTTNSides.Value = int.Parse(_RTFDocTmplData.RtfDocTmpl.Attributes["doc_TTNsides"]) - 1;
            }
            // Shows the sides row only when the checkbox is ticked.
            uCEdTTNSides.Visible = utlblTTNSides.Visible = uchkMultisided.Checked;

            _PrevSidesCount = int.Parse(uCEdTTNSides.Value.ToString());
            _PrevMultisided = uchkMultisided.Checked;
            // Templates that have an owner EDRPOU keep their caption, code and document type
            // read-only.
            if (!string.IsNullOrEmpty(_RTFDocTmplData.OwnerEDRPOU))
            {
                edCaption.Enabled = false;
                edCharCode.Enabled = false;
                uCEdSDocType.Enabled = false;
            }
            _RdParts = ObjHelper.GetRTFTmpl.GetParts();

            ValueListItem selected = null;
            // Fills the part combo in _RdParts order with only the parts found in _ShowPartList,
            // and preselects the one matching the template's RTFPart.
            if (_ShowPartList.Count > 0)
            {
                foreach (ZvitData.RTFDocDS.RDPARTRow part in _RdParts)
                {
                    RTFDocPart p = (RTFDocPart)part.CODE;
                    if (_ShowPartList.Contains(p))
                    {
                        ValueListItem item = new ValueListItem(part.CODE, part.NAME);
                        if (p == _RTFDocTmplData.RTFPart)
                        {
                            selected = item;
                        }
                        uCEdParts.Items.Add(item);
                    }
                }
            }

            if(selected != null)
            {
                uCEdParts.SelectedItem = selected;
            }
            // The part row is hidden in every case. The combo still supplies FormPart in
            // ubOk_Click when it has a selected item.
            uPanelPart.Visible = false;
            // Each hidden docked row is taken off both MinimumSize and Size. Example: with
            // 30-pixel rows, the minimum height of 200 drops to 170 here, and to 80 if the
            // ETALONSPP branch also removes three rows.
            MinimumSize = new System.Drawing.Size(MinimumSize.Width, MinimumSize.Height - uPanelPart.Height);
            Size = new System.Drawing.Size(Size.Width, Size.Height - uPanelPart.Height);
            // Only the first matching part in this chain (ETALONSPP, PCTDOGPART, RTFPART,
            // PCTOPPART) configures the form. If none matches, all type rows stay visible. The
            // group, multisided, sides and note rows are not hidden by any branch.
            if (_ShowPartList.Contains(RTFDocPart.ETALONSPP))
            {
                uPanelSDocType.Visible = false;
                uPanelDogType.Visible = false;
                uPanelOpType.Visible = false;
                MinimumSize = new System.Drawing.Size(MinimumSize.Width, MinimumSize.Height - uPanelSDocType.Height - uPanelDogType.Height - uPanelOpType.Height);
                Size = new System.Drawing.Size(Size.Width, Size.Height - uPanelSDocType.Height - uPanelDogType.Height - uPanelOpType.Height);
            }
            else if (_ShowPartList.Contains(RTFDocPart.PCTDOGPART))
            {
                uPanelSDocType.Visible = false;
                uPanelOpType.Visible = false;
                _HBPctTable = new ZvitData.PctDS.HBPCTTYPDataTable();
                _HBPctTable.Merge(Utils.GetHBPCType(true));

                foreach (ZvitData.PctDS.HBPCTTYPRow pct in _HBPctTable)
                {
                    // Inactive contract types (null or below 1) are deleted, and AcceptChanges
                    // then removes them from the table before it is bound.
                    if (pct.IsISACTIVENull() || pct.ISACTIVE < 1)
                        pct.Delete();
                }

                _HBPctTable.AcceptChanges();

                uCEdDogType.DataSource = _HBPctTable;
                uCEdDogType.DisplayMember = _HBPctTable.NAMEColumn.ColumnName;
                uCEdDogType.ValueMember = _HBPctTable.CODEColumn.ColumnName;
                // Preselects the template's stored contract type when it is positive, otherwise
                // the first row.
                if (_RTFDocTmplData.PctType > 0)
                {
                    uCEdDogType.Value = _RTFDocTmplData.PctType;
                }
                else
                {
                    uCEdDogType.SelectedIndex = 0;
                }

                MinimumSize = new System.Drawing.Size(MinimumSize.Width, MinimumSize.Height - uPanelSDocType.Height - uPanelOpType.Height);
                Size = new System.Drawing.Size(Size.Width, Size.Height - uPanelSDocType.Height - uPanelOpType.Height);
            }
            else if (_ShowPartList.Contains(RTFDocPart.RTFPART))
            {
                uPanelDogType.Visible = false;
                uPanelOpType.Visible = false;
                _HBSDocTable = new ZvitData.RTFTmplDS.HBSDOCDataTable();
                _HBSDocTable.Merge(ObjHelper.GetRTFTmpl.GetHBSDOCSprRtfDocs());

                var records = new List<ZvitData.RTFTmplDS.HBSDOCRow>();
                const int CONSIGNMENT_NOTE_P_CODE = 101;
                const int CLEAN_CONSIGNMENT_NOTE_CODE = 102;
                const int TAX_CNFRMTN_CONSIGNMENT_NOTE_CODE = 104;
                const int DEFAULT_GROUP_CODE = 100;
                const int UPTU_CONSIGNMENT_NOTE_CODE = 10100;
                const int RECEIPT_AND_DELIVERY_FORM_DOC_CODE = 10101;

                // Row filter for DataTable.Select on the groups table. It keeps codes of 0 and up
                // when InZvit, otherwise 1000 and up, plus code 100, only where EDRPOU is null,
                // and excludes 101, 102 and 104. Example: outside InZvit, code 500 is dropped, 100
                // is kept and 1200 is kept if its EDRPOU is null.
                var filter = $" (CODE >= {(Client.Globals.InZvit ? 0 : 1000)}" +
                                 $" OR CODE = {DEFAULT_GROUP_CODE}) AND EDRPOU IS NULL " +
                                 $"AND CODE " +
                                 $"NOT IN ({CLEAN_CONSIGNMENT_NOTE_CODE}," +
                                          $" {CONSIGNMENT_NOTE_P_CODE}," +
                                          $" {TAX_CNFRMTN_CONSIGNMENT_NOTE_CODE} ) ";

                var siteGroups = (DataTable)ObjHelper.GetRTFTmpl.GetTmplGroups(Client.Globals.CurrentFirm, Client.Globals.CurrentFirmEDRPOU);

                DataRow[] groups = siteGroups.Select(filter);

                // Matching rows are collected first and deleted in a second loop, so the table is
                // not changed while it is being enumerated. Deleting a row and calling
                // AcceptChanges on it removes these two types from the combo.
                foreach (var doc in _HBSDocTable)
                {
                    if (doc.CODE == UPTU_CONSIGNMENT_NOTE_CODE || doc.CODE == RECEIPT_AND_DELIVERY_FORM_DOC_CODE)
                    {
                        records.Add(doc);
                    }
                }

                foreach (var row in records)
                {
                    DataRow r = row as DataRow;
                    r.Delete();
                    r.AcceptChanges();
                }


                // uCEdSDocType_CheckedChanged is subscribed to this combo's SelectionChanged and,
                // unlike the sides handlers, does not check initPhase. It also writes the value
                // back to SDocType and may change uchkMultisided.Checked after the snapshot above.
                uCEdSDocType.DataSource = _HBSDocTable;
                uCEdSDocType.DisplayMember = _HBSDocTable.NAMEColumn.ColumnName;
                uCEdSDocType.ValueMember = _HBSDocTable.CODEColumn.ColumnName;
                if (_RTFDocTmplData.SDocType > 0)
                {
                    uCEdSDocType.Value = _RTFDocTmplData.SDocType;
                }
                else
                {
                    uCEdSDocType.SelectedIndex = 0;
                }




                // The groups combo is bound to the filtered DataRow array but uses the NAME and
                // CODE column names of the HBSDOC table, so the group rows need columns with the
                // same names.
                uCEdGroup.DataSource = groups;
                uCEdGroup.DisplayMember =_HBSDocTable.NAMEColumn.ColumnName;
                uCEdGroup.ValueMember = _HBSDocTable.CODEColumn.ColumnName;

                // Reads row 0 of RDTEMPLATE, so the template dataset must already contain one row.
                if (_RTFDocTmplData.TmplDS.RDTEMPLATE.Rows[0]["IDGRP"] != null)
                {
                    uCEdGroup.Value = _RTFDocTmplData.IdGrp;
                }
                // Falls back to the first group when the assignment above left no value, for
                // example when IdGrp is not among the filtered groups.
                if (uCEdGroup.Value == null)
                {
                    uCEdGroup.SelectedIndex = 0;
                };

                MinimumSize = new System.Drawing.Size(MinimumSize.Width, MinimumSize.Height - uPanelDogType.Height - uPanelOpType.Height);
                Size = new System.Drawing.Size(Size.Width, Size.Height - uPanelDogType.Height - uPanelOpType.Height);
                edCharCode.Select();
            }
            else if (_ShowPartList.Contains(RTFDocPart.PCTOPPART))
            {
                uPanelSDocType.Visible = false;
                uPanelDogType.Visible = false;
                _HBOpTable = new ZvitData.PctDS.HBOPTYPDataTable();
                // Unlike contract types, operation types are bound without removing inactive rows.
                _HBOpTable.Merge(Utils.GetHBOpType(true));

                uCEdOpType.DataSource = _HBOpTable;
                uCEdOpType.DisplayMember = _HBOpTable.NAMEColumn.ColumnName;
                uCEdOpType.ValueMember = _HBOpTable.CODEColumn.ColumnName;
                if (_RTFDocTmplData.PctOpType > 0)
                {
                    uCEdOpType.Value = _RTFDocTmplData.PctOpType;
                }
                else
                {
                    uCEdOpType.SelectedIndex = 0;
                }

                MinimumSize = new System.Drawing.Size(MinimumSize.Width, MinimumSize.Height - uPanelSDocType.Height - uPanelDogType.Height);
                Size = new System.Drawing.Size(Size.Width, Size.Height - uPanelSDocType.Height - uPanelDogType.Height);
            }

            // Capping the maximum at the shrunken size stops the user from enlarging the form
            // beyond its visible rows.
            MaximumSize = Size;
            if (!_EditMode)
            {
                // Only new templates get doc_tspocsp set to "1"; in edit mode the stored value is
                // left as it is.
                _RTFDocTmplData.RtfDocTmpl.Attributes["doc_tspocsp"] = "1";
            }

            // From here on the checkbox and sides handlers edit the template attributes.
            initPhase = false;
        }

        private void ubOk_Click ( object sender, EventArgs e )
        {
            // ubOk has DialogResult OK, so pressing it would close the form. Resetting to None
            // keeps the dialog open on each early return below, and the result is set back to OK
            // only at the end.
            DialogResult = DialogResult.None;
            _RTFDocTmplData.CharCode = edCharCode.Text;
            // The caption is trimmed but the code is not, so a code with spaces fails the code
            // pattern below.
            _RTFDocTmplData.Caption = edCaption.Text.Trim();
            // The part comes from the combo when an item is selected, otherwise from the first
            // entry of _ShowPartList. With an empty list, FormPart and PARTCODE stay unchanged.
            if (uCEdParts.SelectedItem != null)
            {
                _RTFDocTmplData.FormPart = Convert.ToInt32(uCEdParts.SelectedItem.DataValue);
                _RTFDocTmplData.TmplDS.RDTEMPLATE[0].PARTCODE = _RTFDocTmplData.FormPart;

            }
            else if (_ShowPartList.Count > 0)
            {
                _RTFDocTmplData.FormPart = (int)_ShowPartList[0];
                _RTFDocTmplData.TmplDS.RDTEMPLATE[0].PARTCODE = _RTFDocTmplData.FormPart;
            }

            // The caption must be non-empty and made only of digits, Latin and Cyrillic letters
            // (including the Ukrainian ones), the listed punctuation and spaces.
            if ((string.IsNullOrEmpty(_RTFDocTmplData.Caption)) || (!Regex.IsMatch(_RTFDocTmplData.Caption, "^[-0-9a-zA-Zа-яА-ЯіІїЇєЄҐґ_%!*\\/\\\\,\\._'\"\\(\\)№:—’ ]+$")))
            {
                StringBuilder sb = new StringBuilder();
                if (!string.IsNullOrEmpty(_RTFDocTmplData.Caption))
                {
                    // The negated class finds each disallowed character, and the loops keep each
                    // one once, in order of first appearance. Example: "Акт#1#@" yields "#@".
                    MatchCollection mc = Regex.Matches(_RTFDocTmplData.Caption, "[^0-9a-zA-Zа-яА-ЯіІїЇєЄҐґ_%!*\\/\\\\,\\._'\"\\(\\)№:—’ -]");
                    List<char> chars = new List<char>();
                    foreach (Match m in mc)
                    {
                        foreach (char c in m.Value.ToCharArray())
                        {
                            if (!chars.Contains(c))
                                chars.Add(c);
                        }
                    }

                    foreach (char c in chars)
                    {
                        sb.Append(c);
                    }
                }

                // An empty caption shows the NameEmpty text; otherwise the message lists the
                // rejected characters, with each '&' doubled in the message text.
                MsgBox.Show(string.IsNullOrEmpty(_RTFDocTmplData.Caption) ? ZvitInterface.Doc.DocEdit.NameEmpty : ("Найменування шаблону містить недопустимі символи " + sb.ToString()).Replace("&", "&&"), Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                edCaption.Select();
                return;
            }
            // The code must be 1 to 8 characters, each a Latin or Cyrillic letter, a digit, '-',
            // '_' or '%', which matches the editor's MaxLength of 8. Example: "ТТН-01" passes, "AB
            // 12" fails.
            if ((string.IsNullOrEmpty(_RTFDocTmplData.CharCode)) || (!Regex.IsMatch(_RTFDocTmplData.CharCode, "^[-0-9a-zA-Zа-яА-ЯіІїЇєЄҐґ_%]{1,8}$")))
            {
                MsgBox.Show("Код шаблону є обов'язковим до заповнення.\nДопустимий формат: не більше вісьми кириличних або латинських літер та/або цифр", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                edCharCode.Select();
                return;
            }
            // A code that already resolves to a form code greater than zero is rejected.
            if (ObjHelper.GetReps.GetFormCodeByCHARCODE(_RTFDocTmplData.CharCode) > 0)
            {
                MsgBox.Show("Некоректне значення чаркоду документа. Введіть, будь ласка, інше значення.", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                edCharCode.Select();
                return;
            }
            // The reserved-code check is skipped only when the current firm's EDRPOU equals the
            // literal in this condition.
            if ((Client.Globals.CurrentFirmEDRPOU != "13112017") && (ObjHelper.GetRTFTmpl.IsReservedCharcode(_RTFDocTmplData.CharCode)))
            {
                MsgBox.Show("Введений код зарезервований розробником. Введіть інший код.", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                edCharCode.Select();
                return;
            }

            // In edit mode, the duplicate check is skipped when the code is unchanged or the
            // template already has a GUID. New templates are always checked, so the GUID branch
            // below is reached only outside edit mode.
            bool charCodeWasNotChanged = _EditMode && (_PrevCharCode == _RTFDocTmplData.CharCode || !string.IsNullOrEmpty(_RTFDocTmplData.GUID));
            // ORGCODE is set before the duplicate check because the check receives it.
            _RTFDocTmplData.TmplDS.RDTEMPLATE[0].ORGCODE = (int)Client.Globals.CurrentFirm;
            if (!charCodeWasNotChanged && ObjHelper.GetRTFTmpl.IsDuplCharcode(_RTFDocTmplData.CharCode, _RTFDocTmplData.TmplDS.RDTEMPLATE[0].ORGCODE, _RTFDocTmplData.GUID))
            {
                bool needImport = false;
                string text = string.Empty;
                // Without a GUID, a duplicate is simply rejected. With one, the user may choose to
                // import the template under a new identifier, which lets saving continue.
                if (string.IsNullOrEmpty(_RTFDocTmplData.GUID))
                {
                    text = ZvitInterface.Doc.DocEdit.CharcodeDupl;
                }
                else
                {
                    needImport = MsgBox.Show("Шаблон з таким ідентифікатором вже присутній в системі. Імпортувати шаблон з новим ідентифікатором?", MessageBoxButtons.YesNo) == DialogResult.Yes;
                    text = $"Шаблон {_RTFDocTmplData.Caption} з кодом {_RTFDocTmplData.CharCode} вже присутній в системі.";
                }

                if (!needImport)
                {
                    MsgBox.Show(text, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    edCharCode.Select();
                    return;
                }
                else
                {
                    #region Обновление доков импорт доков
                    // BUG:7238 Создание новой гуид при импорте шаблона
                    var guid = Guid.NewGuid().ToString();
                    // The new GUID is written both to the dataset row and to the doc_guid
                    // attribute.
                    _RTFDocTmplData.TmplDS.RDTEMPLATE[0].GUID = guid;
                    _RTFDocTmplData.RtfDocTmpl.SetAttribute("doc_guid", guid);

                    // The import resets the access, archive and published flags to 0, stamps the
                    // current time and user, puts the template in group 100 and clears the owner
                    // EDRPOU, including the owner and access attributes.
                    _RTFDocTmplData.TmplDS.RDTEMPLATE[0].GB_ACCESS = 0;
                    _RTFDocTmplData.TmplDS.RDTEMPLATE[0].ARCH_VER = 0;
                    _RTFDocTmplData.TmplDS.RDTEMPLATE[0].PUBLISHED = 0;
                    _RTFDocTmplData.TmplDS.RDTEMPLATE[0].MODDATE = DateTime.Now;
                    _RTFDocTmplData.TmplDS.RDTEMPLATE[0].MODUSER = (int)Client.Globals.UserID;
                    _RTFDocTmplData.TmplDS.RDTEMPLATE[0].IDGRP = 100;
                    _RTFDocTmplData.TmplDS.RDTEMPLATE[0].ORGCODE = (int)Client.Globals.CurrentFirm;

                    _RTFDocTmplData.TmplDS.RDTEMPLATE[0].OWNEREDRPOU = null;
                    if (_RTFDocTmplData.RtfDocTmpl.Attributes.ContainsKey("doc_owneredrpou"))
                        _RTFDocTmplData.RtfDocTmpl.Attributes.Remove("doc_owneredrpou");
                    if (_RTFDocTmplData.RtfDocTmpl.Attributes.ContainsKey("doc_gbaccess"))
                        _RTFDocTmplData.RtfDocTmpl.Attributes.Remove("doc_gbaccess");

                    #endregion
                }
            }

            // The code and name attributes are written only for new templates; in edit mode they
            // keep their stored values.
            if (!_EditMode)
            {
                _RTFDocTmplData.RtfDocTmpl.SetAttribute("doc_charcode", _RTFDocTmplData.CharCode);
                _RTFDocTmplData.RtfDocTmpl.SetAttribute("doc_rtftmplname", _RTFDocTmplData.Caption);
            }

            // Uses the same part priority as Init, so only the combo that Init set up is read
            // back. ETALONSPP writes nothing here.
            if (_ShowPartList.Contains(RTFDocPart.PCTDOGPART))
            {
                _RTFDocTmplData.PctType = Convert.ToInt16(uCEdDogType.Value);
            }
            else if (_ShowPartList.Contains(RTFDocPart.RTFPART))
            {
                _RTFDocTmplData.SDocType = Convert.ToInt16(uCEdSDocType.Value);
                // The unboxing cast needs the group combo value to be a boxed int.
                _RTFDocTmplData.IdGrp = (int)uCEdGroup.Value;
            }
            else if (_ShowPartList.Contains(RTFDocPart.PCTOPPART))
            {
                _RTFDocTmplData.PctOpType = Convert.ToInt16(uCEdOpType.Value);
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Заголовок
        /// </summary>
        /// <param name="caption"></param>
        public void SetCaptionTxt ( string caption )
        {
            Text = caption;
        }

        private void ubAttr_Click ( object sender, EventArgs e )
        {
            // Pushes the unsaved code into the template data so the attribute dialog sees it; the
            // caption is not pushed.
            _RTFDocTmplData.CharCode = edCharCode.Text;
            FormRtfDocTemplatesAttr.Run(this, _RTFDocTmplData);
        }

        #region Обработка событий

        private void uCEdTTNSides_ValueChanged ( object sender, EventArgs e )
        {
            // Ignores the change made by Init's own selection.
            if (initPhase)
                return;

            SetSidesCount();
        }

        private void SetSidesCount ()
        {
            // The combo value plus one gives the sides count, and a missing value gives 0.
            // Example: value 2 gives doc_TTNsides "3", and both side lists are resized to 3
            // entries.
            int documentSidesCount = 0;
            if (uCEdTTNSides.Value != null)
                documentSidesCount = int.Parse(uCEdTTNSides.Value.ToString()) + 1;

            var rtfDoc = _RTFDocTmplData.RtfDocTmpl;
            rtfDoc.Attributes["doc_TTNsides"] = documentSidesCount.ToString();
            // Every call clears doc_autoedition and marks the template multisided, even when the
            // count is unchanged.
            rtfDoc.Attributes.Remove("doc_autoedition");
            rtfDoc.Attributes["doc_Multisided"] = "true";

            PopulateSides(rtfDoc, documentSidesCount);
        }

        private void uchkMultisided_CheckedChanged ( object sender, EventArgs e )
        {
            if (initPhase)
                return;

            var uchkMultisidedChecked = uchkMultisided.Checked;
            utlblTTNSides.Visible = uCEdTTNSides.Visible = uchkMultisidedChecked;
            var rtfDoc = _RTFDocTmplData.RtfDocTmpl;
            // Ticking the box rebuilds the attributes through SetSidesCount. Because unticking
            // nulls both lists, PopulateSides reseeds them with the default field names the next
            // time the box is ticked.
            if (uchkMultisidedChecked)
            {
                SetSidesCount();
            }
            else
            {
                rtfDoc.Attributes.Remove("doc_TTNsides");
                rtfDoc.Attributes.Remove("doc_Multisided");
                SetterVisualDocument.SetParam(rtfDoc, "doc-route-sides-edrpou", null);
                SetterVisualDocument.SetParam(rtfDoc, "doc-route-sides-dept", null);

            }
        }
        #endregion

        /// <summary>
        /// Subscribed to SelectionChanged despite its name. After Init, each change of
        /// uchkMultisided.Checked made here runs the checkbox handler, which rewrites the side
        /// attributes.
        /// </summary>
        private void uCEdSDocType_CheckedChanged(object sender, EventArgs e)
        {
            const int STAT_OBLIGATIONS_ACCEPTANCE_CERTIFICATE_CODE = 10138;
            const int VAT_DEEDED_PAYMENTS_SUM_002_CODE = 10140;

            // A combo with no value is treated as -1, which matches none of the codes and leads to
            // the else branches.
            var uCEdSDocTypeValue = uCEdSDocType.Value?.ToString() ?? "-1";
            _RTFDocTmplData.SDocType = short.Parse(uCEdSDocTypeValue);

            // Both codes force the checkbox on, and code 10138 also locks it. Any other type
            // unticks it and unlocks it.
            if (int.Parse(uCEdSDocTypeValue) == CONSIGNMENT_NOTE_CODE || int.Parse(uCEdSDocTypeValue) == STAT_OBLIGATIONS_ACCEPTANCE_CERTIFICATE_CODE)
            {
                uchkMultisided.Checked = true;
                if (int.Parse(uCEdSDocTypeValue) == STAT_OBLIGATIONS_ACCEPTANCE_CERTIFICATE_CODE)
                    uchkMultisided.Enabled = false;
            }
            else
            {
                uchkMultisided.Checked = false;
                uchkMultisided.Enabled = true;
            }


            // Only code 10140 shows the red note; every other type hides the note and clears its
            // text.
            if (int.Parse(uCEdSDocTypeValue) == VAT_DEEDED_PAYMENTS_SUM_002_CODE)
            {
                noteLabel.Visible = true;
                noteLabel.Text = "Для обраного типу документа використовується комплект підписів «Звітність»";
                noteLabel.Appearance.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                noteLabel.Visible = false;
                noteLabel.Text = string.Empty;
                noteLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            }
        }
    }
}

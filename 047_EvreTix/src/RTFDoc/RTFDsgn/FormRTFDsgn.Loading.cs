/*
 * Loads an RTF document template into the designer form and tears down its event wiring. On form
 * load the template RTF goes into the text control, then the document-property editors and visible
 * fields are set up. LoadTmplContent fills the header editors, audit fields, system-field schema
 * and structure tree from the active template. On first load it creates the oriented-schema,
 * XSD-schema and operation-planning controls; on reload it only resets their document data.
 * LoadLinkedDocs fills the contract/supplement list and appends each child template to
 * _RTFDocTmplDataList, while static helpers name text fields, find or create tree group nodes, and
 * blank or default a document's property values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using EvreTix.RTFDoc.RTFView;

namespace EvreTix.RTFDoc.RTFDsgn
{
    public partial class FormRTFDsgn
    {
        /// <summary>
        /// Detaches every handler the form attached to the container's trees, buttons, text
        /// control, script editor and list view. For ordinary delegate events, removing a handler
        /// that is not attached does nothing, so a second call is harmless.
        /// </summary>
        public void UnSubscribeFromContainerEvents()
        {
            _UCRtfDocDsgnContainer.TreeStruct.SelectionDragStart -= trStruct_SelectionDragStart;
            _UCRtfDocDsgnContainer.TreeStruct.DoubleClick -= trStruct_DoubleClick;
            _UCRtfDocDsgnContainer.TreeStruct.BeforeActivate -= trStruct_BeforeActivate;
            _UCRtfDocDsgnContainer.TreeStruct.AfterActivate -= trStruct_AfterActivate;

            _UCRtfDocDsgnContainer.BtGroupHeader.Click -= uBtGroupHeader_Click;
            _UCRtfDocDsgnContainer.BtSeparator.Click -= uBtSeparator_Click;
            _UCRtfDocDsgnContainer.BtAddDocTable.Click -= uBtAddDocTable_Click;
            _UCRtfDocDsgnContainer.BtAddSysFld.Click -= uBtAddSysFld_Click;
            _UCRtfDocDsgnContainer.BtAddSpr.Click -= uBtAddSpr_Click;
            _UCRtfDocDsgnContainer.BtAddField.Click -= uBtAddField_Click;
            _UCRtfDocDsgnContainer.BtAddImgField.Click -= uBtAddImgField_Click;


            _UCRtfDocDsgnContainer.TreeDocsShema.SelectionDragStart -= trDocsShema_SelectionDragStart;
            _UCRtfDocDsgnContainer.TreeDocsShema.BeforeExpand -= trDocsShema_BeforeExpand;
            _UCRtfDocDsgnContainer.TreeDocsShema.DoubleClick -= trDocsShema_DoubleClick;
            _UCRtfDocDsgnContainer.TreeDocsShema.AfterActivate -= TreeDocsShema_AfterActivate;
            _UCRtfDocDsgnContainer.SysDocsShema.SelectionDragStart -= SysShema_SelectionDragStart;
            _UCRtfDocDsgnContainer.SysDocsShema.DoubleClick -= SysShema_DoubleClick;
            _UCRtfDocDsgnContainer.SysDocsShema.BeforeExpand -= SysDocsShema_BeforeExpand;
            _UCRtfDocDsgnContainer.SysDocsShema.AfterActivate -= SysDocsShema_AfterActivate;


            _UCRtfDocDsgnContainer.TxTC.InputPositionChanged -= txTextControl_InputPositionChanged;
            _UCRtfDocDsgnContainer.TxTC.TextFrameRightClicked -= txTextControl_TextFrameRightClicked;
            _UCRtfDocDsgnContainer.TxTC.DragEnter -= txTextControl_DragEnter;
            _UCRtfDocDsgnContainer.TxTC.DragOver -= txTextControl_DragOver;
            _UCRtfDocDsgnContainer.TxTC.Changed -= txTextControl_Changed;
            _UCRtfDocDsgnContainer.TxTC.MouseDown -= txTextControl_MouseDown;
            _UCRtfDocDsgnContainer.TxTC.KeyDown -= txTC_KeyDown;
            _UCRtfDocDsgnContainer.TxTC.ImageRightClicked -= txTC_ImageRightClicked;
            _UCRtfDocDsgnContainer.TxTC.DragDrop -= txTextControl_DragDrop;
            _UCRtfDocDsgnContainer.TxTC.TextFieldEntered -= txTC_TextFieldEntered;
            _UCRtfDocDsgnContainer.TxTC.TextFieldClicked -= txTC_TextFieldClicked;
            _UCRtfDocDsgnContainer.TxTC.TextFieldDoubleClicked -= TxTC_TextFieldDoubleClicked;
            _UCRtfDocDsgnContainer.TxTC.MouseMove -= TxTC_MouseMove;
            _UCRtfDocDsgnContainer.TxTC.HypertextLinkClicked -= TxTC_HypertextLinkClicked;
            _UCRtfDocDsgnContainer.EdVBScript.TextChanged -= VBScriptEditor_TextChanged;


            _UCRtfDocDsgnContainer.DogDodListView.ItemSelectionChanged -= DogDodListView_ItemSelectionChanged;
            _UCRtfDocDsgnContainer.DogDodListView.ItemSelectionChanging -= DogDodListView_ItemSelectionChanging;
            _UCRtfDocDsgnContainer.BtAddNewDogDod.Click -= uBtAddNewDogDod_Click;
            _UCRtfDocDsgnContainer.BtAddExistingDogDod.Click -= uBtAddExistingDogDod_Click;
            _UCRtfDocDsgnContainer.BtAddCalend.Click -= uBtAddCalend_Click;
            _UCRtfDocDsgnContainer.BtDeleteDod.Click -= uBtDeleteDod_Click;
            _UCRtfDocDsgnContainer.BtAddClause.Click -= uBtAddClause_Click;
            _UCRtfDocDsgnContainer.BtDeleteClause.Click -= uBtDeleteClause_Click;
            _UCRtfDocDsgnContainer.BtGenMOShema.Click -= uBtGenMOShema_Click;


            _UCRtfDocDsgnContainer.TxTC.HeaderFooterActivated -= TxTC_HeaderFooterActivated;
            _UCRtfDocDsgnContainer.TxTC.HeaderFooterDeactivated -= TxTC_HeaderFooterDeactivated;
        }


        /// <summary>
        /// Order matters here: the text control gets its RTF first, and only then are the
        /// document-property inputs and visible fields initialised.
        /// </summary>
        private void FormRTFDsgn_Load(object sender, EventArgs e)
        {
            LoadTxTextControlContent();
            SetInputForDocProps();

            InitVisibleFields();
        }

        /// <summary>
        /// The reload flag splits the work. When false, the template is registered, numbering tools
        /// are set up, the schema trees and the child controls are created, and their events are
        /// subscribed once. When true, the same template is refreshed in place: only the editors,
        /// audit fields and structure tree are rebuilt, and the existing child controls get
        /// ResetRtfDocData.
        /// </summary>
        private void LoadTmplContent(ZRTFTemplateImplData rtfDocTmplData, bool reload)
        {
            // On first load the template is appended and _ActiveTmplIndex is set to 0 before any
            // of the ActualRtfTmpl reads below.
            if (!reload)
            {
                _RTFDocTmplDataList.Add(rtfDocTmplData);
                _ActiveTmplIndex = 0;

                #region Шаблони типових структур нумерації

                InitNumberingTools();

                #endregion
            }

            edCharCode.Text = ActualRtfTmpl.CharCode;
            edCaption.Text = ActualRtfTmpl.Caption;

            if (!reload)
            {
                // PrevCharCode is captured only on first load, so a reload keeps the code the
                // template had when it was opened rather than an edited one.
                ActualRtfTmpl.PrevCharCode = ActualRtfTmpl.CharCode;
            }
            // There is no break, so if several _RdParts rows share FormPart the last one's NAME
            // wins. If none match, PartName keeps whatever value it already had.
            foreach (ZvitData.RTFDocDS.RDPARTRow row in _RdParts)
            {
                if (row.CODE == ActualRtfTmpl.FormPart)
                {
                    ActualRtfTmpl.PartName = row.NAME;
                }
            }
            edTmplGrp.Text = ActualRtfTmpl.PartName;


            edComment.Text = ActualRtfTmpl.Comment;

            #region Заповнення полів параметрів аудіту шаблона
            // A negative CrtUser means no creator is recorded, and both editors are blanked. If
            // the user lookup returns null or no rows, the user editor keeps its previous text
            // while the date is still written.
            if (ActualRtfTmpl.CrtUser >= 0)
            {
                var crtUserTab = Client.Globals.HelperObjects[GHelper.GHUser].GetUserData(ActualRtfTmpl.CrtUser);
                if (crtUserTab != null && crtUserTab.Count > 0)
                {
                    edCrtUser.Text = crtUserTab[0]["FIO"].ToString();
                }
                edCrtDate.Value = ActualRtfTmpl.CrtDate;
            }
            else
            {
                edCrtUser.Text = string.Empty;
                edCrtDate.Value = null;
            }

            // Same rule for the last modifier: ModUser below zero clears both editors.
            if (ActualRtfTmpl.ModUser >= 0)
            {
                var modUserTab = Client.Globals.HelperObjects[GHelper.GHUser].GetUserData(ActualRtfTmpl.ModUser);
                if (modUserTab != null && modUserTab.Count > 0)
                {
                    edModUser.Text = modUserTab[0]["FIO"].ToString();
                }
                edModDate.Value = ActualRtfTmpl.ModDate;
            }
            else
            {
                edModUser.Text = string.Empty;
                edModDate.Value = null;
            }
            #endregion

            // The previous MAIN table is disposed before a new schema dataset is fetched. The
            // fetch uses the template's RTFPart and the SDocType of the passed data, and
            // _RTFSysDataSet is kept for later lookups such as TAB9000.
            if (_RTFSysFldShema != null)
            {
                _RTFSysFldShema.Dispose();
            }
            _RTFSysDataSet = Client.Globals.HelperObjects[GHelper.GHRTFTmpl].GetSysFldShema(ActualRtfTmpl.RTFPart,
                rtfDocTmplData.SDocType);
            _RTFSysFldShema = _RTFSysDataSet.Tables["MAIN"];

            // Fields are loaded before the structure tree below is built from ActualRtfDoc and the
            // system field tables.
            LoadRtfFields();

            //Заповнення TreeView таблиц-ланцюжків
            _UCRtfDocDsgnContainer.TreeStruct.Nodes.Clear();
            // Activation handlers are detached while LoadFieldsTree adds nodes, so filling the
            // tree does not run them. They are reattached right after, before the first node is
            // activated further down.
            _UCRtfDocDsgnContainer.TreeStruct.BeforeActivate -= trStruct_BeforeActivate;
            _UCRtfDocDsgnContainer.TreeStruct.AfterActivate -= trStruct_AfterActivate;
            if (reload)
            {
                _UCRtfDocDsgnContainer.TreeStruct.Nodes.Clear();
            }
            LoadFieldsTree(ActualRtfDoc, _UCRtfDocDsgnContainer.TreeStruct.Nodes, _SysFldTable, _RTFSysFldShema);
            _UCRtfDocDsgnContainer.TreeStruct.BeforeActivate += trStruct_BeforeActivate;
            _UCRtfDocDsgnContainer.TreeStruct.AfterActivate += trStruct_AfterActivate;

            // The document and system schema trees are built only once; a reload leaves them as
            // they are.
            if (!reload)
            {
                LoadDocsShemaTree();
                LoadSysShemaTree();
            }

            //#14405 07.06.2012
            ActualRtfDoc.FixNoLosingSidesRecords();

            // A default schema is generated only when RtfMShema is null or empty, and this happens
            // before UCMOriented is created or reset with the document.
            if (string.IsNullOrEmpty(ActualRtfDoc.RtfMShema))
            {
                ActualRtfDoc.GenerateDefaultMShema();
            }

            //Загрузка та ініціалізація таблиці РС
            UCMOrientedBase.Mode mode;
            // Only FormModeConstants.Dsgn gives an editable oriented view; every other form mode
            // maps to ReadOnlyMode.
            if (_SelectedMode == FormModeConstants.Dsgn)
            {
                mode = UCMOrientedBase.Mode.DsgnMode;
            }
            else
            {
                mode = UCMOrientedBase.Mode.ReadOnlyMode;
            }
            // Subscribing SelectedShemaItemChangedEvent and DeleteShemaItemEvent only in the
            // creating branch keeps a reload from attaching the handlers a second time.
            if (reload)
            {
                _UCMOriented.ResetRtfDocData(ActualRtfDoc);
            }
            else
            {
                _UCMOriented = new RTFView.UCMOriented(ActualRtfDoc, mode, true, true);
                _UCMOriented.Dock = DockStyle.Fill;
                // The control is parented straight into the container with Fill docking and moved
                // to the back of its z-order.
                _UCMOriented.Parent = _UCRtfDocDsgnContainer;
                _UCMOriented.SendToBack();

                _UCMOriented.SelectedShemaItemChangedEvent += SelectedShemaItemChanged;
                _UCMOriented.DeleteShemaItemEvent += DeleteShemaItem;
            }

            if (!reload)
            {
                // The XSD schema control is created and docked once. Nothing in this method passes
                // it the document, so reload does not touch it.
                _UCRTFXSDSchema = new UCRTFXSDSchema();
                _UCRTFXSDSchema.Dock = DockStyle.Fill;
                _UCRTFXSDSchema.Parent = _UCRtfDocDsgnContainer;
                _UCRTFXSDSchema.SendToBack();
            }


            //Загрузка та ініціалізація таблиці ОП
            DsgnPlanningMode planningMode;
            // The design/read-only choice is made first. The template comparison below can then
            // force read-only even when the form itself is in design mode.
            if (_SelectedMode == FormModeConstants.Dsgn)
            {
                planningMode = DsgnPlanningMode.DsgnMode;
            }
            else
            {
                planningMode = DsgnPlanningMode.DsgnReadOnlyMode;
            }
            if (ParentRtfTmpl != ActualRtfTmpl)//Якщо це довідник ГЗШ або довідник типових формулювань, то вкладаємо довідник только на чтение
            {
                planningMode = DsgnPlanningMode.DsgnReadOnlyMode;
            }

            if (reload)
            {
                _UCOpPlanning.ResetRtfDocData(ActualRtfDoc);
            }
            else
            {
                // Unlike the other two controls, the planning control is hosted in the client area
                // of OperationContainer rather than in the container itself.
                _UCOpPlanning = new UCOpPlanningDsgn(ActualRtfDoc, planningMode);
                _UCOpPlanning.Dock = DockStyle.Fill;
                _UCOpPlanning.Parent = _UCRtfDocDsgnContainer.OperationContainer.ClientArea;
            }


            // Filling the editors above may mark them as modified. Clearing every flag after all
            // loading, including _DataModified, makes the form start in an unmodified state.
            edCharCode.Modified = false;
            edCaption.Modified = false;
            edComment.Modified = false;
            _DataModified = false;

            _UCRtfDocDsgnContainer.TreeStruct.ExpandAll();

            // The first root node is activated only if the tree has nodes. Because the activation
            // handlers were reattached above, they run for this activation.
            if (_UCRtfDocDsgnContainer.TreeStruct.Nodes.Count > 0)
            {
                _UCRtfDocDsgnContainer.TreeStruct.ActiveNode = _UCRtfDocDsgnContainer.TreeStruct.Nodes[0];
            }
            // Puts the caret at the start of the document with an empty selection.
            _UCRtfDocDsgnContainer.TxTC.Select(0, 0);

            // PerformEdit gets the inverse of ParentDocTempalte, and the report caption is
            // reloaded only in the same non-parent case.
            PerformEdit(!ParentDocTempalte);
            #region Report Header/Footer
            if (!ParentDocTempalte)
                ReloadCaption(ActualRtfTmpl.CharCode, ActualRtfTmpl.Caption);
            #endregion
        }

        /// <summary>
        /// _DocRouteShema is replaced only when the system dataset has a TAB9000 table; otherwise
        /// it keeps its earlier value. The side count comes from the doc_TTNsides attribute. The
        /// cast throws InvalidCastException if Attributes is not a Dictionary&lt;string,string&gt;,
        /// and int.Parse throws FormatException on a non-numeric value.
        /// </summary>
        private void ProccessDocRouteTable()
        {
            if (_RTFSysDataSet.Tables.Contains("TAB9000"))
            {
                _DocRouteShema = _RTFSysDataSet.Tables["TAB9000"];
            }

            if (((Dictionary<string, string>)ActualRtfTmpl.RtfDocTmpl.Attributes).ContainsKey("doc_TTNsides"))
            {
                DocRouteSides = int.Parse(((Dictionary<string, string>)ActualRtfTmpl.RtfDocTmpl.Attributes)["doc_TTNsides"].ToString());
            }
            // SetChanges is passed as the callback, so edits made in the side lists mark the form
            // as modified.
            _UCRtfDocDsgnContainer.PopulateSides(ActualRtfDoc.ExchangeSidesEDRPOU, ActualRtfDoc.ExchangeSidesDEPT, SetChanges);
        }

        /// <summary>
        /// Callback used by PopulateSides; it only raises the form-wide modified flag checked
        /// elsewhere.
        /// </summary>
        private void SetChanges()
        {
            _DataModified = true;
        }

        /// <summary>
        /// The list is filled only for templates of the supplement part; for any other part, tab
        /// index 6 is hidden and the pane is closed with true. The list is built inside
        /// BeginUpdate/EndUpdate with both selection handlers detached. The finally block restores
        /// them even if opening a child template throws.
        /// </summary>
        private void LoadLinkedDocs()
        {
            if (ParentRtfTmpl.RTFPart == RTFDocPart.DodPart)//Если это просмотр ДОГ/ДОД
            {
                _UCRtfDocDsgnContainer.CloseDockPane("DockDogDodPanel", false);
                _UCRtfDocDsgnContainer.DogDodListView.BeginUpdate();
                try
                {
                    _UCRtfDocDsgnContainer.DogDodListView.ItemSelectionChanged -= DogDodListView_ItemSelectionChanged;
                    _UCRtfDocDsgnContainer.DogDodListView.ItemSelectionChanging -= DogDodListView_ItemSelectionChanging;
                    _UCRtfDocDsgnContainer.DogDodListView.Items.Clear();

                    UltraListViewItem parentItem = null;
                    // Child templates come from one of two sources. With ParentDocTempalte set and
                    // RtfDodTmplList present, they are taken from that in-memory list. Otherwise
                    // each RDTMPLLINKS row is opened from storage. In both branches the list holds
                    // the parent item, then its clauses, then each child followed by its own
                    // clauses.
                    if (ParentDocTempalte && ParentRtfTmpl.RtfDodTmplList != null)
                    {
                        //Догавір (частини)
                        parentItem = new UltraListViewItem(ParentRtfTmpl.DocName, new object[0]);
                        parentItem.Tag = new DogItemData(ParentRtfTmpl);
                        // Every item gets a fresh Guid as its key, so keys never clash even when
                        // two templates share a caption.
                        parentItem.Key = Guid.NewGuid().ToString();

                        _UCRtfDocDsgnContainer.DogDodListView.Items.Add(parentItem);
                        RTFView.RTFDocMain.LoadRtfDocClauses(ParentRtfTmpl, _UCRtfDocDsgnContainer.DogDodListView);

                        #region дод
                        // i numbers the supplements from 1 through DOD_TMPL_STR; for three
                        // children the captions are formatted with 1, 2 and 3.
                        int i = 1;
                        foreach (ZvitInterface.RTFDoc.ZRTFTemplateImplData childTemplate in ParentRtfTmpl.RtfDodTmplList)
                        {
                            // Each child is appended to _RTFDocTmplDataList, the same list the
                            // active template was added to, and its current code is remembered as
                            // PrevCharCode.
                            _RTFDocTmplDataList.Add(childTemplate);
                            childTemplate.PrevCharCode = childTemplate.CharCode;

                            UltraListViewItem item = new UltraListViewItem(string.Format(DOD_TMPL_STR, i), new object[0]);
                            item.Tag = new DogItemData(childTemplate);
                            item.Key = Guid.NewGuid().ToString();
                            _UCRtfDocDsgnContainer.DogDodListView.Items.Add(item);
                            RTFView.RTFDocMain.LoadRtfDocClauses(childTemplate, _UCRtfDocDsgnContainer.DogDodListView);
                            i++;
                        }
                        #endregion
                    }
                    else
                    {
                        //Родительский документ (Дог/Дод)
                        parentItem = new UltraListViewItem(ParentRtfTmpl.Caption, new object[0]);
                        parentItem.Tag = new DogItemData(ParentRtfTmpl);
                        parentItem.Key = Guid.NewGuid().ToString();

                        _UCRtfDocDsgnContainer.DogDodListView.Items.Add(parentItem);
                        RTFView.RTFDocMain.LoadRtfDocClauses(ParentRtfTmpl, _UCRtfDocDsgnContainer.DogDodListView);

                        #region Дод
                        // Rows with DSTTMPLCODE of zero or less are skipped and do not advance i.
                        // For example, link codes 5, 0 and 7 produce supplements numbered 1 and 2.
                        int i = 1;
                        foreach (var row in ParentRtfTmpl.TmplDS.RDTMPLLINKS)
                        {
                            if (row.DSTTMPLCODE > 0)
                            {
                                var childTemplate = ZvitInterface.ObjHelper.GetRTFTmpl.OpenRTFTemplate(row.DSTTMPLCODE, row.ISUSER, Client.Globals.UserID);
                                //Записываем в таблицу шаблонов
                                _RTFDocTmplDataList.Add(childTemplate);
                                childTemplate.PrevCharCode = childTemplate.CharCode;

                                //если это копия, то помечаем все шаблоны на создание
                                if (_IsCopy && !string.IsNullOrEmpty(childTemplate.PrevCharCode))
                                {
                                    childTemplate.PrevCharCode = string.Empty;
                                }

                                //Привязка таблицы RDTEMPLATE к родителю
                                childTemplate.TmplLinkRow = row;

                                // For a copy, the child's header row gets CODE -1 and a name
                                // prefixed with "копія" with no space, so "X" becomes "копіяX". It
                                // also takes the parent's ISUSER flag, and when that flag is true,
                                // ORGCODE is set to the current firm.
                                if (_IsCopy)
                                {
                                    string copyStr = "копія";
                                    childTemplate.TmplDS.RDTEMPLATE[0].CODE = -1;
                                    childTemplate.TmplDS.RDTEMPLATE[0].NAME = copyStr + childTemplate.TmplDS.RDTEMPLATE[0].NAME;
                                    childTemplate.TmplDS.RDTEMPLATE[0].ISUSER = ParentRtfTmpl.TmplDS.RDTEMPLATE[0].ISUSER;
                                    if (childTemplate.TmplDS.RDTEMPLATE[0].ISUSER)
                                    {
                                        childTemplate.TmplDS.RDTEMPLATE[0].ORGCODE = (int)Client.Globals.CurrentFirm;
                                    }
                                }

                                UltraListViewItem item = new UltraListViewItem(string.Format(DOD_TMPL_STR, i), new object[0]);
                                item.Tag = new DogItemData(childTemplate);
                                item.Key = Guid.NewGuid().ToString();
                                _UCRtfDocDsgnContainer.DogDodListView.Items.Add(item);
                                RTFView.RTFDocMain.LoadRtfDocClauses(childTemplate, _UCRtfDocDsgnContainer.DogDodListView);
                                i++;
                            }
                        }
                        #endregion
                    }
                    // The parent item is selected while the selection handlers are still detached,
                    // so this initial selection does not run them.
                    _UCRtfDocDsgnContainer.DogDodListView.SelectedItems.Add(parentItem, true);
                }
                finally
                {
                    _UCRtfDocDsgnContainer.DogDodListView.ItemSelectionChanged += DogDodListView_ItemSelectionChanged;
                    _UCRtfDocDsgnContainer.DogDodListView.ItemSelectionChanging += DogDodListView_ItemSelectionChanging;
                    _UCRtfDocDsgnContainer.DogDodListView.EndUpdate();
                }
            }
            else
            {
                this.uTabStripStages.Tabs[6].Visible = false;
                _UCRtfDocDsgnContainer.CloseDockPane("DockDogDodPanel", true);
            }
        }

        /// <summary>
        /// SwitchToTemplate(true) runs first. Then _FormatRtf has old-style fields replaced through
        /// ReplaceOldFields, the result is loaded into the text control, and only after that does
        /// LightFieldsInTree run against the loaded content.
        /// </summary>
        private void LoadTxTextControlContent()
        {
            SwitchToTemplate(true);

            #region Конвертация RTF шаблонов, которые содержат "PrnVariable"-поля RT и CAL
            _FormatRtf = ZvitInterface.RTFDoc.RtfFieldsHelper.ReplaceOldFields(_FormatRtf, null, null);
            #endregion

            TxControlSetRtf(_UCRtfDocDsgnContainer.TxTC, _FormatRtf);
            LightFieldsInTree();
        }

        public void SetReadonly()
        {
        }

        //Загрузка rtf документа в TXTextControl
        private bool TxControlSetRtf(TXTextControl.TextControl tc, string rtf)
        {
            if (!string.IsNullOrEmpty(rtf))
            {
                tc.Load(rtf, TXTextControl.StringStreamType.RichTextFormat);

                //Вычисляем идентификаторы для описания таблиц шаблона
                ZvitShared.TextControl.Utils.CalcTableID(new ZvitShared.TextControl.TXTextControlAdapterCommon(tc), ActualRtfDoc);

                return true;
            }
            else
            {
                rtf = "{\\rtf1\\ansi\\ansicpg1251\\uc1\\deff0{\\fonttbl\r\n{\\f0\\fswiss\\fcharset204\\fprq2 Arial;}\r\n{\\f1\\froman\\fcharset2\\fprq2 Symbol;}}\r\n{\\colortbl;}\r\n{\\stylesheet{\\s0\\itap0\\nowidctlpar\\f0\\fs24 [Normal];}{\\*\\cs10\\additive Default Paragraph Font;}}\r\n{\\*\\generator TX_RTF32 18.0.541.501;}\r\n\\paperw12240\\paperh15840\\margl1138\\margt1138\\margr1138\\margb1138\\deftab1134\\widowctrl\\lytexcttp\\formshade\\sectd\r\n\\headery720\\footery720\\pgwsxn11906\\pghsxn16838\\marglsxn1140\\margtsxn1140\\margrsxn1140\\margbsxn1140\\pgbrdropt32\\pard\\itap0\\nowidctlpar\\plain\\f0\\fs20\\par }";
                tc.Load(rtf, TXTextControl.StringStreamType.RichTextFormat);
                return false;
            }
        }

        /// <summary>
        /// Sets each text field's Name from its displayed Text after RemoveLeftAndRightCharField.
        /// Only the top-level TextFields and the TextFields of each TextFrame are walked.
        /// </summary>
        internal static void SetTxFieldNameProp(TXTextControl.TextControl txTC)
        {
            foreach (TXTextControl.TextField field in txTC.TextFields)
            {
                field.Name = ZvitInterface.RTFDoc.RtfFieldsHelper.RemoveLeftAndRightCharField(field.Text);
            }
            foreach (TXTextControl.TextFrame frame in txTC.TextFrames)
            {
                foreach (TXTextControl.TextField field in frame.TextFields)
                {
                    field.Name = ZvitInterface.RTFDoc.RtfFieldsHelper.RemoveLeftAndRightCharField(field.Text);
                }
            }
        }

        /// <summary>
        /// Works only for group kinds; the two data-field kinds throw. The search looks only at the
        /// direct children of the given collection and returns the first node whose DataKey is an
        /// RTFTreeNodeData of that kind. Otherwise it adds a node with a resource caption, a Guid
        /// key and RTFTreeNodeData(kind, null), so repeated calls for one kind return the same
        /// node.
        /// </summary>
        internal static Infragistics.Win.UltraWinTree.UltraTreeNode FindCreateNode(ZvitShared.TextControl.RTFTreeNodeKind kind, Infragistics.Win.UltraWinTree.TreeNodesCollection shemaTreeNodesColl)
        {
            if (kind == ZvitShared.TextControl.RTFTreeNodeKind.SimpleDataField || kind == ZvitShared.TextControl.RTFTreeNodeKind.ComplexDataField)
            {
                throw new Exception("Invalid TreeNodeKind");
            }

            foreach (Infragistics.Win.UltraWinTree.UltraTreeNode node in shemaTreeNodesColl)
            {
                RTFTreeNodeData nodeData = node.DataKey as RTFTreeNodeData;
                if (nodeData != null && nodeData.Kind == kind)
                {
                    return node;
                }
            }

            Infragistics.Win.UltraWinTree.UltraTreeNode newNode = shemaTreeNodesColl.Add();
            switch (kind)
            {
                case ZvitShared.TextControl.RTFTreeNodeKind.DataGroup:
                    newNode.Text = ZvitShared.Resource.RTFDsg.ModuleGroup;
                    break;
                case ZvitShared.TextControl.RTFTreeNodeKind.SimpleGroup:
                    newNode.Text = ZvitShared.Resource.RTFDsg.SimpleGroup;
                    break;
                case ZvitShared.TextControl.RTFTreeNodeKind.SysGroup:
                    newNode.Text = ZvitShared.Resource.RTFDsg.SysGroup;
                    break;
                case ZvitShared.TextControl.RTFTreeNodeKind.ImageGroup:
                    newNode.Text = ZvitShared.Resource.RTFDsg.ImageGroup;
                    break;
                // A kind not listed above still gets a node, but its Text is left unset.
                default:
                    break;
            }
            newNode.Key = Guid.NewGuid().ToString();
            newNode.DataKey = new RTFTreeNodeData(kind, null);
            return newNode;
        }

        /// <summary>
        /// Blanks a document's property values with isScriptAllow switched off while the values
        /// change. The earlier flag value is restored in finally even if a setter throws. If Script
        /// is null, ReInitScript is called first so the flag can be read.
        /// </summary>
        internal static void ClearDocData(MELVILIA.Document.RTFDocument rtfDoc)
        {
            if (rtfDoc.Script == null)
            {
                rtfDoc.ReInitScript();
            }
            bool scriptAllow = rtfDoc.Script.isScriptAllow;
            try
            {
                rtfDoc.Script.isScriptAllow = false;

                foreach (MELVILIA.Document.MetaInfo.PropertyXInfo propInfo in rtfDoc.Class.Properties)
                {
                    if (propInfo.Type == MELVILIA.Document.MetaInfo.TypeProperty.Table)
                    {
                        MELVILIA.Document.Data.IDocumentTable propTable = rtfDoc.GetTable(propInfo.Name);
                        // Rows are removed from the end until one remains; with 4 rows, indices 3,
                        // 2 and 1 are removed and row 0 stays. Every column of that row is then
                        // set to null.
                        while (propTable.GetRowCount() > 1)
                        {
                            propTable.RemoveRow(propTable.GetRowCount() - 1);
                        }
                        foreach (MELVILIA.Document.MetaInfo.PropertyInfo valueInfo in propTable.Properties)
                        {
                            propTable.GetRow(0).SetValue(valueInfo, null);
                        }
                    }
                    else
                    {
                        rtfDoc.SetValue(propInfo, null);
                    }
                }
            }
            finally
            {
                rtfDoc.Script.isScriptAllow = scriptAllow;
            }
        }


        /// <summary>
        /// Same traversal as ClearDocData, but each value, scalar or in the one remaining table
        /// row, is set from GetDefaultValForPropType instead of null.
        /// </summary>
        internal static void SetDefaultDocData(MELVILIA.Document.RTFDocument rtfDoc)
        {
            if (rtfDoc.Script == null)
            {
                rtfDoc.ReInitScript();
            }
            bool scriptAllow = rtfDoc.Script.isScriptAllow;
            try
            {
                rtfDoc.Script.isScriptAllow = false;

                foreach (MELVILIA.Document.MetaInfo.PropertyXInfo propInfo in rtfDoc.Class.Properties)
                {
                    if (propInfo.Type == MELVILIA.Document.MetaInfo.TypeProperty.Table)
                    {
                        MELVILIA.Document.Data.IDocumentTable propTable = rtfDoc.GetTable(propInfo.Name);
                        while (propTable.GetRowCount() > 1)
                        {
                            propTable.RemoveRow(propTable.GetRowCount() - 1);
                        }
                        foreach (MELVILIA.Document.MetaInfo.PropertyInfo valueInfo in propTable.Properties)
                        {
                            propTable.GetRow(0).SetValue(valueInfo, GetDefaultValForPropType(valueInfo));
                        }
                    }
                    else
                    {
                        rtfDoc.SetValue(propInfo, GetDefaultValForPropType(propInfo));
                    }
                }
            }
            finally
            {
                rtfDoc.Script.isScriptAllow = scriptAllow;
            }
        }
    }
}

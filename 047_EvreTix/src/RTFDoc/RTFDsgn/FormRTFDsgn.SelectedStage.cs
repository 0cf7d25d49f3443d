/*
 * Backs the RTF document designer form: it adds system data tables to the document's class
 * metadata and structure tree, inserts text frames and images into the TX Text Control, and
 * removes text, fields, hyperlinks and tables. It also blocks a Delete or Backspace that would
 * span two different tables. SwitchToDogDod saves the current view's work into ActualRtfDoc before
 * loading another template, then calls SwitchSelectedStage, which rebuilds toolbars, panels and
 * dock panes for the chosen stage between BeginUpdate and EndUpdate calls. The methods share form
 * state such as _SelectedStage, _SelectedMode, _CurrentView, _FrameID, _DynamicTablesNames and
 * _FieldsVisibleOnTemplate.
 */
using DevExpress.Spreadsheet;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Setter;
using MELVILIA.Report;
using MELVILIA.Report.Info;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TXTextControl;
using ZvitClientInterface;
using ZvitData;
using EvreTix.RTFDoc.RTFView;
using ZvitInterface.RTFDoc;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;

namespace EvreTix.RTFDoc.RTFDsgn
{    
    public partial class FormRTFDsgn : FormZBase
    {        
        /// <summary>
        /// If the document class has no property named after the DataTable, a new table property is
        /// built from the table and its columns. Otherwise only the columns the existing document
        /// table lacks are passed to HandleSystemField. When the VISIBLE extended property converts
        /// to true, one tree node per column property is then added under the table's group node.
        /// </summary>
        private void NewSysTable(DataTable dt)
        {
            // Convert.ToBoolean turns a missing VISIBLE entry (null) into false, so such a table
            // gets no tree nodes.
            bool isVisible = System.Convert.ToBoolean(dt.ExtendedProperties[VISIBLE]);

            // Whether this returns null decides between building a new table property and merging
            // columns into an existing one.
            PropertyXInfo tableProperty = (MELVILIA.Document.MetaInfo.PropertyXInfo)ActualRtfDoc.GetPropertyInfo(dt.TableName);

            if (tableProperty == null)
            {
                tableProperty = new MELVILIA.Document.MetaInfo.PropertyXInfo();
                MELVILIA.Document.Setter.SetterPropertyInfo.SetParam(tableProperty, "name", dt.TableName);
                // The "caption" extended property must be present for a new table, because
                // ToString is called on it.
                tableProperty.Description = string.Format(dt.ExtendedProperties["caption"].ToString());
                MELVILIA.Document.Setter.SetterPropertyInfo.SetParam(tableProperty, "type", TypeProperty.DtABDoc);
                MELVILIA.Document.Setter.SetterPropertyInfo.SetParam(tableProperty, "editable", EEditableValue.LogReadOnly);
                tableProperty.ExtendedProperties.Add(VISIBLE, isVisible.ToString());// це для того щоб уже пізніше можна було легко знайти таблиці по атирибуту
                MELVILIA.Document.Setter.SetterClassInfo.AddPropertyInfo(ActualRtfDoc.Class, tableProperty);
                MELVILIA.Document.Setter.SetterClassInfo.SetParam(ActualRtfDoc.Class, "sort", false);
                foreach (DataColumn col in dt.Columns)
                {
                    HandleSystemField(col, tableProperty);
                }
                // This runs only after every column has been passed to HandleSystemField, so the
                // property list is complete when the table is initialised.
                ActualRtfDoc.InitNewTable(dt.TableName);
                ResetPropertyDescriptor(tableProperty);
            }
            else
            {
                // In the merge path, nothing is added when the document has no table object under
                // this name.
                IDocumentTable curTable = ActualRtfDoc.GetTable(dt.TableName);
                if (curTable != null)
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        string name = dt.Columns[j].ColumnName;
                        // Columns already known to the document table are skipped, so passing the
                        // same DataTable again adds no property twice.
                        if (curTable.GetPropertyByName(name) == null)
                        {
                            HandleSystemField(dt.Columns[j], tableProperty);
                        }
                    }
                }
            }

            if (isVisible)
            {
                UltraTreeNode rootNodeTableGrp = FindCreateTableNode(tableProperty.Name);
                // This loop covers all column properties of the table, not only the ones added in
                // this call.
                foreach (PropertyXInfo prop in tableProperty.PropertyTable)
                {
                    UltraTreeNode tableItem = rootNodeTableGrp.Nodes.Add();
                    tableItem.Text = prop.Description;
                    // Each node gets a fresh GUID as its key; the property name is kept in DataKey
                    // together with the TableGrp kind.
                    tableItem.Key = Guid.NewGuid().ToString();
                    tableItem.DataKey = new RTFTreeNodeData(ZvitShared.TextControl.RTFTreeNodeKind.TableGrp, prop.Name);
                }
            }
        }

        
        /// <summary>
        /// Вставка текстового фрейму у документ
        /// </summary>
        public void InsertFrame()
        {
            // A zero counter means it has not been initialised yet. The highest number is then
            // found among the frames already present, taken either from the frame ID or from the
            // part after '=' in a name such as "id=5".
            if (_FrameID == 0)
            {
                foreach (TextFrame frame in _UCRtfDocDsgnContainer.TxTC.TextFrames)
                {
                    if (frame.ID > _FrameID)
                        _FrameID = frame.ID;

                    string[] splitName = frame.Name.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                    // Convert.ToInt32 throws here if the text after '=' is not numeric.
                    if (splitName.Length >= 2 && System.Convert.ToInt32(splitName[1]) > _FrameID)
                    {
                        _FrameID = System.Convert.ToInt32(splitName[1]);
                    }
                }

                // When no frame yields a positive number, numbering starts at FRAME_START_ID.
                if (_FrameID == 0)
                {
                    _FrameID = FRAME_START_ID;
                }
            }

            Rectangle oldBounds = _UCRtfDocDsgnContainer.TxTC.Bounds;
            // The new frame is as wide as the text control's current bounds, 100 units high, and
            // has no border.
            TextFrame fr = new TextFrame(new Size(oldBounds.Width, 100));
            fr.BorderWidth = 0;
            fr.ID = _FrameID;
            // The name uses the same "id=N" format that the scan above parses back. The
            // post-increment moves the counter on for the next insert.
            fr.Name = "id=" + _FrameID++;
            _UCRtfDocDsgnContainer.TxTC.TextFrames.Add(fr);
        }

        /// <summary>
        /// Налаштування групування рядків 
        /// </summary>
        public void SetupTableGrouping()
        {
           // Any active text frame is deactivated before the grouping dialog opens.
           _UCRtfDocDsgnContainer.TxTC.TextFrames.DeactivateItem();
            FormSectionOperations ops = new FormSectionOperations();
            // The section operations object ties together the document, an adapter over the text
            // control, and the dialog. Load fills the dialog before it is shown.
            ZvitShared.TextControl.SectionOperations formOps = new ZvitShared.TextControl.SectionOperations(ActualRtfDoc, new ZvitShared.TextControl.TXTextControlAdapterCommon(_UCRtfDocDsgnContainer.TxTC), ops);
            formOps.Load();
            // Only OK marks the scheme as modified and applies the changes. On any other result
            // the dialog is closed and nothing is applied.
            if (ops.ShowDialog() == DialogResult.OK)
            {
                _SchemeModified = true;

                formOps.Process();
            }
            ops.Dispose();
        }
                
        /// <summary>
        /// Вставка графічного зображення у документ
        /// </summary>
        public void InsertImage()
        {
            // This per-user configuration is keyed by the form's type name and remembers the last
            // image folder under IMAGEPATH.
            Dictionary<string, string> config = UserConfig.GetConfig(GetType().Name);

            OpenFileDialog dgImg = new OpenFileDialog();
            dgImg.Filter = "Windows Bitmap(.BMP) (*.bmp)|*.bmp" +
                    "|Tagged Image Format(.TIF) (*.tif)|*.tif" +
                    "|Windows Metafile(.WMF) (*.wmf)|*.wmf" +
                    "|Portable Network Graphics(.PNG) (*.png)|*.png" +
                    "|JPEG File Interchange Format(.JPG, .JPEG) (*.jpg)|*.jpg;*.jpeg" +
                    "|Graphics Interchange Format(.GIF) (*.gif)|*.gif" +
                    "|Всі графічні файли (*.bmp,*.tif,*.wmf,*.png,*.jpg,*.jpeg,*.gif)" +
                    "|*.bmp;*.tif;*.wmf;*.png;*.jpg;*.jpeg;*.gif";

            // FilterIndex is 1-based, so 7 selects the seventh filter pair, the combined "all
            // graphics files" entry.
            dgImg.FilterIndex = 7;
            string moduleDir = string.Empty;
            if (config.ContainsKey(IMAGEPATH))
            {
                moduleDir = config[IMAGEPATH];
                // The remembered folder is used as the starting directory only if it still exists
                // on disk.
                if (Directory.Exists(moduleDir))
                {
                    dgImg.InitialDirectory = config[IMAGEPATH];
                }
            }

            dgImg.Title = "Відкрити";

            if (dgImg.ShowDialog() == DialogResult.OK)
            {
                // The chosen file's folder is added or overwritten in the config and saved before
                // the image is inserted.
                moduleDir = Path.GetDirectoryName(dgImg.FileName);
                if (!config.ContainsKey(IMAGEPATH))
                {
                    config.Add(IMAGEPATH, moduleDir);
                }
                else
                {
                    config[IMAGEPATH] = moduleDir;
                }
                UserConfig.SaveConfig(GetType().Name, config);

                TXTextControl.Image newImage = new TXTextControl.Image(dgImg.FileName, 0);
                // SaveAsData makes the text control store the image data itself in the document.
                newImage.SaveMode = ImageSaveMode.SaveAsData;
                newImage.ExportFilterIndex = 4;
                _UCRtfDocDsgnContainer.TxTC.Images.Add(newImage, TXTextControl.HorizontalAlignment.Center, -1, ImageInsertionMode.DisplaceText);
            }
        }
        
        /// <summary>
        /// Обробка клавіатурного вводу в TXTextControl(БД, структура документа).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txTC_KeyDown(object sender, KeyEventArgs e)
        {
            // For Delete or Backspace, the caret is moved to the character before the selection
            // and then to the one after it. If both probes land in tables with different IDs, the
            // key is marked handled and nothing is removed. For example, with the selection at 10
            // and length 0, positions 9 and 11 are probed.
            if (e.KeyData == Keys.Delete
                || e.KeyData == Keys.Back)
            {
                int pos = _UCRtfDocDsgnContainer.TxTC.Selection.Start;
                int len = _UCRtfDocDsgnContainer.TxTC.Selection.Length;
                // The input position and selection are kept so the finally block can restore them
                // after the probing moves.
                InputPosition old = _UCRtfDocDsgnContainer.TxTC.InputPosition;
                try
                {
                    // The flag stays true only while the probes move the selection, and it is
                    // cleared in finally.
                    _LockInputPositionChanged = true;
                    _UCRtfDocDsgnContainer.TxTC.Select(pos > 0 ? pos - 1 : pos, 0);
                    TXTextControl.Table left = _UCRtfDocDsgnContainer.TxTC.Tables.GetItem();
                    if (left != null)
                    {
                        // The right probe goes one character past the selection's end unless that
                        // would reach the last character of the text.
                        _UCRtfDocDsgnContainer.TxTC.Select(pos + len < _UCRtfDocDsgnContainer.TxTC.Text.Length - 1 ? pos + len + 1 : pos + len, 0);
                        TXTextControl.Table right = _UCRtfDocDsgnContainer.TxTC.Tables.GetItem();
                        if (right != null && left.ID != right.ID)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }
                finally
                {
                    // Restoring runs on every path, including the early return. Errors while
                    // restoring are swallowed so the lock flag is still reset.
                    try
                    {
                        _UCRtfDocDsgnContainer.TxTC.InputPosition = old;
                        _UCRtfDocDsgnContainer.TxTC.Selection.Start = pos;
                        _UCRtfDocDsgnContainer.TxTC.Selection.Length = len;
                    }
                    catch { }
                    _LockInputPositionChanged = false;
                }

                // This is reached only when the key was not blocked, and it works on the restored
                // selection.
                RemoveText();
            }
            else if (e.Control && e.KeyCode == Keys.Z)
            {
                // Ctrl+Z only refreshes the field highlighting in the tree; e.Handled is left
                // unchanged.
                LightFieldsInTree();
            }
        }

        /// <summary>
        /// Видаляє з властивості поля ознаки підписанта та підписанта контрагента.
        /// </summary>
        /// <param name="fieldName"></param>
        private void RemoveUnwantedProperties(string fieldName)
        {
            // The top-level class properties are searched first, then each dynamic table's
            // properties, and the first match wins. If nothing is found, no property is changed.
            PropertyXInfo property = ActualRtfDoc.Class.GetPropertyByName(fieldName) as PropertyXInfo;
            if (property == null)
            {
                foreach (string tableName in _DynamicTablesNames)
                {
                    property = (ActualRtfDoc.Class.GetPropertyByName(tableName) as PropertyXInfo).GetPropertyByName(fieldName) as PropertyXInfo;
                    if (property != null)
                    {
                        break;
                    }
                }
            }
            if (property != null)
            {
                // Both signer markers are removed from the field's extended properties.
                property.ExtendedProperties.Remove("SignerField");
                property.ExtendedProperties.Remove("PartnerSignerField");
            }
        }

        private void RemoveText()
        {
            // The field at the current input position is read before any hyperlink is removed.
            TextField tFld = _UCRtfDocDsgnContainer.TxTC.TextFields.GetItem();

            Int32 start = _UCRtfDocDsgnContainer.TxTC.Selection.Start;
            Int32 length = _UCRtfDocDsgnContainer.TxTC.Selection.Length;

            List<HypertextLink> removeLinks = new List<HypertextLink>();
            foreach (HypertextLink inLink in _UCRtfDocDsgnContainer.TxTC.HypertextLinks)
            {
                // Only links that lie wholly inside the selection, edges included, are removed; a
                // link that crosses either edge of the selection stays. A link's Start counts from
                // 1, the selection's from 0.
                if (inLink.Start > start && (inLink.Start + inLink.Length) <= (start + length + 1))
                {
                    removeLinks.Add(inLink);
                }
            }
            foreach (HypertextLink rmLink in removeLinks)
            {
                _UCRtfDocDsgnContainer.TxTC.HypertextLinks.Remove(rmLink);
            }

            // A caret inside a field with no selected text removes the whole field. Its name, with
            // the left and right marker characters stripped, is dropped from the visible-field
            // tracking, and tree highlighting is refreshed. Any selection goes to DelTextAndFld
            // instead.
            if (tFld != null && length == 0)
            {
                TextField fld = _UCRtfDocDsgnContainer.TxTC.TextFields.GetItem();
                string name = RtfFieldsHelper.RemoveLeftAndRightCharField(fld.Text);
                RemoveFromVisibleFields(name);

                _UCRtfDocDsgnContainer.TxTC.TextFields.Remove(fld);
                LightFieldsInTree();
            }
            else
            {
                DelTextAndFld(start, length);
            }
        }
        /// <summary>
        /// The table ID is read from the property's TABLE_ID extended property and is 0 when the
        /// class has no property with that name.
        /// </summary>
        private void RemoveTable(string tableName)
        {
            MELVILIA.Document.MetaInfo.PropertyXInfo p = ActualRtfDoc.Class.GetPropertyByName(tableName) as MELVILIA.Document.MetaInfo.PropertyXInfo;
            int tableID = p != null ? System.Convert.ToInt32(p.ExtendedProperties[TABLE_ID]) : 0;
            if (p != null)
            {
                // Bookkeeping is undone in order: the dynamic-table list, then each column's
                // visible-field entry, then the document cache, and finally the class property
                // itself.
                _DynamicTablesNames.Remove(tableName);
                foreach (PropertyXInfo fld in p.PropertyTable)
                {
                    _FieldsVisibleOnTemplate.Remove(fld.Name);
                }
                ActualRtfDoc.RemoveTableFromCash(p.Name);
                SetterClassInfo.RemovePropertyInfo(ActualRtfDoc.Class, p);
            }
            if (_UCRtfDocDsgnContainer.TxTC.Tables.GetItem(tableID) != null)
            {
                TXTextControl.Table table = _UCRtfDocDsgnContainer.TxTC.Tables.GetItem(tableID);
            }
        }

        /// <summary>
        /// Before another template is loaded, the current view's work is saved into ActualRtfDoc.
        /// The template view stores the text control's RTF as "rtfreport" and saves the clause
        /// scheme. The script view posts its script, and the operation view stores "opshema".
        /// Preview, and the M-oriented view in debug mode, clear the document data instead.
        /// </summary>
        private void SwitchToDogDod(ZRTFTemplateImplData selTmplData)
        {
            
            if (_CurrentView == ViewKind.Template)
            {
                ClearUnusedFiedls();

                RTFReportShema document = new RTFReportShema(TxControlGetRtf(_UCRtfDocDsgnContainer.TxTC));

                MELVILIA.Document.Setter.SetterVisualDocument.SetParam(ActualRtfDoc, "rtfreport", document);

                _UCRtfDocDsgnContainer.SaveClauseShema(ActualRtfDoc);

            }
            else if (_CurrentView == ViewKind.Script)
            {

                PostScript(false);

            }
            else if (_CurrentView == ViewKind.Operation)
            {
                SetterVisualDocument.SetParam(ActualRtfDoc, "opshema", _UCOpPlanning.GenerateOpShema());
            }
            else if (_CurrentView == ViewKind.EditPreview|| (_CurrentView == ViewKind.MOriented && _SelectedMode == DsgnMode.DebugMode))
            {
                ClearDocData(ActualRtfDoc);
            }

            // This separate check stores "mshema" in the M-oriented view in every mode, including
            // after debug data was cleared above.
            if (_CurrentView == ViewKind.MOriented)
            {
                SetterVisualDocument.SetParam(ActualRtfDoc, "mshema", _UCMOriented.GenerateMOShema());
            }

            // The active index comes from the template list; IndexOf returns -1 when the data is
            // not in the list.
            _ActiveTmplIndex = _RTFDocTmplDataList.IndexOf(selTmplData);
            InitNumberingTools();
            LoadTmplContent(selTmplData, true);

            // In preview, the first debug view found in the panel is detached from its event
            // handler. Its document data is cleared, and it is then disposed and removed from the
            // panel.
            if (_CurrentView == ViewKind.EditPreview)
            {
                UCRtfDocDebugView debugView = null;
                foreach (Control c in _UCRtfDocDsgnContainer.PanelContainer.ClientArea.Controls)
                {
                    if (c is UCRtfDocDebugView)
                    {
                        debugView = (UCRtfDocDebugView)c;
                        break;
                    }
                }
                if (debugView != null)
                {
                    debugView.InputControl.Controller.SelectedTxtEdChanged -=
                        new ZvitShared.TextControl.SelectedTxtEdChangedEventHandler(InputControl_SelectedTxtEdChanged);
                    ClearDocData(debugView.InputControl.Controller.DocImpl);
                    debugView.Dispose();
                    _UCRtfDocDsgnContainer.PanelContainer.ClientArea.Controls.Remove(debugView);
                }
            }
            // Once the new template is loaded, the text control content is reloaded, the stage
            // layout is applied again, and both property inputs are refreshed.
            LoadTxTextControlContent();

            SwitchSelectedStage();
            SetInputForNodeProps();
            SetInputForDocProps();
        }

        private void SwitchSelectedStage()
        {
            try
            {
                // Four controls are put into update mode. The finally block ends update mode on
                // all four even if a stage handler throws.
                tbManager.BeginUpdate();
                _UCRtfDocDsgnContainer.PanelContainer.BeginUpdate();
                _UCRtfDocDsgnContainer.PanelShemaStruct.BeginUpdate();
                _UCRtfDocDsgnContainer.PanelReestrShemaStruct.BeginUpdate();

                // These lines set defaults that individual stages then change: template properties
                // are collapsed, and the dock panes and evaluation panel are shown. Stage6 expands
                // the template properties, and Stage7 hides the panes again.
                ShowTmplProps(false);

                _UCRtfDocDsgnContainer.SetVisibleDockPanes(new List<string>() { "DockPropPanel", "DockSysStructPanel", "DockShemaStructPanel", "DockReestrStructPanel", 
                  "DockDocRouteSides"
                }, true);


                if (!uPanelEvaluation.Visible)
                {
                    uPanelEvaluation.Visible = true;
                }
                // The add buttons are visible only in edit mode. Stage7 later passes true, which
                // makes them visible in any mode.
                HideActionStructItems(_SelectedMode == DsgnMode.EditMode);
         
                // The group header, separator and script status strip are hidden, and the comment
                // tools are disabled. Stage3 in edit mode and Stage4 turn parts of these back on.
                _UCRtfDocDsgnContainer.BtGroupHeader.Visible = false;
                _UCRtfDocDsgnContainer.BtSeparator.Visible = false;

                _UCRtfDocDsgnContainer.statusStripScript.Visible = false;
                tbManager.Tools[TlComment].SharedProps.Enabled = false;
                tbManager.Tools[TlUncomment].SharedProps.Enabled = false;

                // Reading SwitchActualStage may rewrite _SelectedStage before the switch runs.
                switch (SwitchActualStage)
                {
                    // Coming from any non-template view, menus are re-enabled and the template
                    // view is restored. This stage then hides the editing tools and the structure
                    // and field panels.
                    case Stages.Stage1:
                        {
                            IEditProperties cur = _EditPropHandler;
                            if (_CurrentView == ViewKind.Script ||
                                _CurrentView == ViewKind.EditPreview ||
                                _CurrentView == ViewKind.MOriented ||
                                _CurrentView == ViewKind.Operation ||
                                _CurrentView == ViewKind.XSDSchema)
                            {
                                EnableAllMenuItems(true);
                                SwitchToTemplate(false);
                            }
                            tbManager.Tools[TOOL_EDIT_MENU].SharedProps.Visible = false;
                            tbManager.Tools[TOOL_ADD].SharedProps.Visible = false;
                            tbManager.Tools[TOOL_DEL].SharedProps.Visible = false;
                            tbManager.Tools[TOOL_INS_FLD].SharedProps.Visible = false;
                            _UCRtfDocDsgnContainer.PanelShemaStruct.Visible = false;
                            _UCRtfDocDsgnContainer.PanelReestrShemaStruct.Visible = false;

                            _UCRtfDocDsgnContainer.PanelFieldProp.Visible = false;
                        }
                        break;

                    // Same template switch as Stage1, but the editing tools and panels are shown
                    // and the start/stop tools are updated.
                    case Stages.Stage2:
                        {
                            IEditProperties cur = _EditPropHandler;
                            if (_CurrentView == ViewKind.Script ||
                                _CurrentView == ViewKind.EditPreview ||
                                _CurrentView == ViewKind.MOriented ||
                                _CurrentView == ViewKind.Operation ||
                                _CurrentView == ViewKind.XSDSchema)
                            {
                                EnableAllMenuItems(true);
                                SwitchToTemplate(false);
                            }

                            tbManager.Tools[TOOL_EDIT_MENU].SharedProps.Visible = true;
                            tbManager.Tools[TOOL_ADD].SharedProps.Visible = true;
                            tbManager.Tools[TOOL_DEL].SharedProps.Visible = true;
                            tbManager.Tools[TOOL_INS_FLD].SharedProps.Visible = true;

                            EnableStartStop();

                            _UCRtfDocDsgnContainer.PanelShemaStruct.Visible = true;
                            _UCRtfDocDsgnContainer.PanelReestrShemaStruct.Visible = true;

                            _UCRtfDocDsgnContainer.PanelFieldProp.Visible = true;
                        }
                        break;

                    // The M-oriented view's mode is mapped from the designer mode: designer edit
                    // mode becomes its DsgnMode, and any other mode becomes its EditMode.
                    case Stages.Stage3:
                        {
                            IEditProperties cur = _EditPropHandler;
                            EnableAllMenuItems(false);
                            _UCRtfDocDsgnContainer.PanelShemaStruct.Visible = true;
                            _UCRtfDocDsgnContainer.PanelReestrShemaStruct.Visible = true;

                            _UCRtfDocDsgnContainer.PanelFieldProp.Visible = true;
                            SwitchToMOriented();

                            if (_SelectedMode == DsgnMode.EditMode)
                                _UCRtfDocDsgnContainer.BtSeparator.Visible = true;


                            if (_UCMOriented != null)
                            {
                                UCMOrientedBase.Mode mod = _SelectedMode == DsgnMode.EditMode ? UCMOrientedBase.Mode.DsgnMode : UCMOrientedBase.Mode.EditMode;
                                _UCMOriented.SetMode(mod);
                            }
                        }
                        break;

                    // All menus are disabled, then the edit menu and comment tools are enabled
                    // again for the script view. The script editor is read-only in debug mode.
                    case Stages.Stage4:
                        {
                            IEditProperties cur = _EditPropHandler;
                            EnableAllMenuItems(false);
                            tbManager.Tools[TOOL_EDIT_MENU].SharedProps.Enabled = true;
                            tbManager.Tools[TlComment].SharedProps.Enabled = true;
                            tbManager.Tools[TlUncomment].SharedProps.Enabled = true;
                            _UCRtfDocDsgnContainer.PanelShemaStruct.Visible = true;
                            _UCRtfDocDsgnContainer.PanelReestrShemaStruct.Visible = true;

                            _UCRtfDocDsgnContainer.PanelFieldProp.Visible = true;
                            SwitchToScript();
                            _UCRtfDocDsgnContainer.statusStripScript.Visible = true;
                            _UCRtfDocDsgnContainer.EdVBScript.IsReadOnly = (_SelectedMode == DsgnMode.DebugMode);
                        }
                        break;

                    // Preview stage: menus are disabled, panels are shown and the start/stop tools
                    // are updated before switching view.
                    case Stages.Stage5:
                        {
                            IEditProperties cur = _EditPropHandler;
                            EnableAllMenuItems(false);
                            _UCRtfDocDsgnContainer.PanelShemaStruct.Visible = true;
                            _UCRtfDocDsgnContainer.PanelReestrShemaStruct.Visible = true;

                            _UCRtfDocDsgnContainer.PanelFieldProp.Visible = true;

                            EnableStartStop();

                            SwitchToEditPreview();
                        }
                        break;

                    // Menus are disabled, and the tab strip grows to cover the panel container so
                    // the template properties fill it.
                    case Stages.Stage6:
                        {
                            EnableAllMenuItems(false);
                            ShowTmplProps(true);
                        }
                        break;

                    // A pending evaluation edit is posted first in debug mode. Planning is
                    // editable only in edit mode and only when ParentRtfTmpl equals ActualRtfTmpl;
                    // otherwise it is read-only.
                    case Stages.Stage7:
                        {
                            if (_EnterEditEvaluation && _SelectedMode == DsgnMode.DebugMode)
                            {
                                PostEval();
                            }

                            _UCRtfDocDsgnContainer.SetVisibleDockPanes(new List<string>() { 
                                "DockPropPanel", "DockSysStructPanel", "DockShemaStructPanel", "DockReestrStructPanel", 
                                "DockDocRouteSides"
                            }, false);
                            uPanelEvaluation.Visible = false;
                            HideActionStructItems(true);
                            EnableAllMenuItems(false);
                            SwitchToDogOperation();

                            if (_UCOpPlanning != null)
                            {
                                DsgnPlanningMode mode = _SelectedMode == DsgnMode.EditMode ? DsgnPlanningMode.DsgnMode : DsgnPlanningMode.DsgnReadOnlyMode;
                                if (ParentRtfTmpl != ActualRtfTmpl)
                                {
                                    mode = DsgnPlanningMode.DsgnReadOnlyMode;

                                }
                                _UCOpPlanning.SetMode(mode);
                            }
                            
                        }
                        break;

                    // XSD schema stage: menus are disabled and the structure and field panels are
                    // shown.
                    case Stages.Stage8:
                        {
                            EnableAllMenuItems(false);
                            _UCRtfDocDsgnContainer.PanelShemaStruct.Visible = true;
                            _UCRtfDocDsgnContainer.PanelReestrShemaStruct.Visible = true;

                            _UCRtfDocDsgnContainer.PanelFieldProp.Visible = true;
                            SwitchToXSDSchema();
                        }
                        break;
                }
                SwitchStagesMenuTools();
                // Node property inputs are refreshed for every stage except Stage6 and Stage7.
                if (_SelectedStage == Stages.Stage1 || _SelectedStage == Stages.Stage2
                    || _SelectedStage == Stages.Stage3 || _SelectedStage == Stages.Stage4
                    || _SelectedStage == Stages.Stage5 || _SelectedStage == Stages.Stage8)
                {
                    SetInputForNodeProps();
                }

                // The evaluation editor becomes read-only in debug mode. An edit in progress is
                // then posted. If no edit was in progress and the editor is editable, focused, and
                // has a field name in uTxEdFldName.Tag, editing starts and tree mouse moves are
                // hooked. Tag must not be null there, because ToString is called on it.
                uTxEdEvaluation.ReadOnly = _SelectedMode == DsgnMode.DebugMode;
                if (_EnterEditEvaluation)
                {
                    if (uTxEdEvaluation.ReadOnly)
                    {
                        PostEval();
                    }
                }
                else
                {
                    if (!uTxEdEvaluation.ReadOnly
                        && uTxEdEvaluation.Focused
                        && !string.IsNullOrEmpty(uTxEdFldName.Tag.ToString()))
                    {
                        _EnterEditEvaluation = true;
                        _UCRtfDocDsgnContainer.TreeStruct.MouseMove += new MouseEventHandler(TreeStruct_MouseMove);
                    }
                }
            }
            finally
            {
                tbManager.EndUpdate();
                _UCRtfDocDsgnContainer.PanelShemaStruct.EndUpdate();
                _UCRtfDocDsgnContainer.PanelReestrShemaStruct.EndUpdate();
                _UCRtfDocDsgnContainer.PanelContainer.EndUpdate();
            }
        }


        /// <summary>
        /// This getter changes state as it reads. In edit mode Stage5 becomes Stage2, and in any
        /// other mode Stage2 becomes Stage5. The normalised value is stored back into
        /// _SelectedStage and returned.
        /// </summary>
        Stages SwitchActualStage
        {
            get
            {
                if (_SelectedMode == DsgnMode.EditMode)
                {
                    if (_SelectedStage == Stages.Stage5)
                        _SelectedStage = Stages.Stage2;
                }
                else if (_SelectedStage == Stages.Stage2)
                {
                    _SelectedStage = Stages.Stage5;
                }

                return _SelectedStage;
            }
        }
        /// <summary>
        /// Stage2 and Stage5 both map to Stage2 here, so menu code sees one entry for both, while
        /// SwitchActualStage picks between them by mode.
        /// </summary>
        Stages ViewMenuActualStage
        {
            get
            {
                if (_SelectedStage == Stages.Stage2 || _SelectedStage == Stages.Stage5)
                    return Stages.Stage2;
                return _SelectedStage;
            }
        }
        /// <summary>
        /// True makes the tab strip the panel container's height plus the header height, so it
        /// covers the panel. False shrinks it back to the header height.
        /// </summary>
        private void ShowTmplProps(bool val)
        {
            try
            {
                uTabStripStages.BeginUpdate();
                if (val)
                {
                    uTabStripStages.Height = _UCRtfDocDsgnContainer.PanelContainer.Height + _TabHeaderHeight;
                }
                else
                {
                    uTabStripStages.Height = _TabHeaderHeight;
                }
            }
            finally
            {
                uTabStripStages.EndUpdate();
            }
        }

        /// <summary>
        /// Every toolbar tool except a fixed set (view, print, text, structure, script, preview,
        /// save, signature settings, exit, file menu and the comment tools) is enabled or disabled
        /// together, along with buttonBar1.
        /// </summary>
        private void EnableAllMenuItems(bool action)
        {
            foreach (var tool in tbManager.Tools)
            {
                if ((tool.Key != TlView) &&
                          (tool.Key != TOOL_PRINT) &&
                          (tool.Key != TOOL_TEXT) &&
                          (tool.Key != TOOL_STRUCT) &&
                          (tool.Key != TOOL_SCRIPT) &&
                          (tool.Key != TOOL_EDITPREVIEW) &&
                          (tool.Key != TOOL_SAVE) &&
                          (tool.Key != TOOL_SIGN_SETT) &&
                          (tool.Key != TOOL_EXIT) &&
                          (tool.Key != TOOL_FILE_MENU) &&
                          (tool.Key != TlComment) &&
                          (tool.Key != TlUncomment))
                {
                    tool.SharedProps.Enabled = action;
                }
            }
            buttonBar1.Enabled = action;
        }

        /// <summary>
        /// Despite the name, true shows the five add buttons and false hides them.
        /// </summary>
        private void HideActionStructItems(bool val)
        {
            _UCRtfDocDsgnContainer.BtAddField.Visible = val;
            _UCRtfDocDsgnContainer.BtAddSpr.Visible = val;
            _UCRtfDocDsgnContainer.BtAddSysFld.Visible = val;
            _UCRtfDocDsgnContainer.BtAddDocTable.Visible = val;
            _UCRtfDocDsgnContainer.BtAddImgField.Visible = val;
        }

        /// <summary>
        /// Each script edit marks the document dirty and rechecks the width of the line-number
        /// margin.
        /// </summary>
        private void VBScriptEditor_TextChanged(object sender, EventArgs e)
        {
            _TxFileHandler.setDocumentDirty(true, true);
            ShowLineNumbers();
        }
        /// <summary>
        /// The margin is resized only when the line count changes, with last_measure_lines caching
        /// the previous count. Its width is the rendered width of the count's digits in the editor
        /// font, so going from 99 to 100 lines widens it to fit three digits.
        /// </summary>
        void ShowLineNumbers()
        {
            int current_lines = _UCRtfDocDsgnContainer.EdVBScript.Lines.Count;
            if (current_lines != last_measure_lines)
            {
                last_measure_lines = current_lines;
                _UCRtfDocDsgnContainer.EdVBScript.Margins[0].Width = TextRenderer.MeasureText(current_lines.ToString(), _UCRtfDocDsgnContainer.EdVBScript.Font).Width;
            }
        }
    }
}

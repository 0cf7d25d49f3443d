/*
 * Lets the user split values read from a statistics document across the requisites of several
 * blocks, then returns the totals grouped by appendix charcode. Run builds the form, LoadBlocks
 * opens the document for the card and reads the block definitions from the given XML node, and
 * SetBlock then builds an editor table for the block at currentBlockIndex. Edits are saved per
 * block in blockData, and CheckSum compares their sum with the block's source value. SetBlock sets
 * sfieldvalue and CheckSum reads it, so SetBlock has to run before each check of a newly shown
 * block. On OK, btnOk_Click merges every block's entries into ResultDic, and Run hands that back
 * together with the requisite descriptions.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using Common.UI;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitShared;
using Appearance = Infragistics.Win.Appearance;

#endregion

namespace ZvitDocFlowGUI.V2.HelperForms
{
    /// <summary>
    ///     Функционал заполнения доп.разбивки на основании Доп. карточки с типом "Технологическая статистика".
    ///     Доп.карточка для заполнения должна быть выбрана в разделе "Финансовая отчётность" в отчётном документе.
    /// </summary>
    public class FormIFRSFillFromStat : FormZBase
    {
        // Для доп.карточек с типом "Статистика" представление - это визуальный документ
        private VisualDocument visualDoc;

        /// <summary>
        ///     Requisites block definition elements
        /// </summary>
        private XmlNodeList blocks;

        /// <summary>
        ///     Current index of block for editing
        /// </summary>
        private int currentBlockIndex;

        /// <summary>
        ///     requisite data per block
        /// </summary>
        private Dictionary<int, Dictionary<string, double>> blockData = new Dictionary<int, Dictionary<string, double>>();

        /// <summary>
        ///     Result data Dictionary
        /// </summary>
        public Dictionary<string, Dictionary<string, double>> ResultDic = new Dictionary<string, Dictionary<string, double>>();
        

        /// <summary>
        ///  Словарь соответсвия наименования показателя анкеты и его описание  в блоке
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> _dicDesc = new Dictionary<string, Dictionary<string, string>>();
        
        /// <summary>
        /// Shared by every numeric editor that SetBlock creates, so all editors get the same
        /// background.
        /// </summary>
        private readonly Appearance appearanceEdit = new Appearance {BackColor = SystemColors.Info};
        private readonly Appearance appearanceEditError = new Appearance {BackColor = Color.Red};

        private List<string> HAlignVals = new List<string> {"Left", "Center", "Right"};
        private List<string> VAlignVals = new List<string> {"Top", "Middle", "Bottom"};
        /// <summary>
        /// The TableLayoutPanel now shown inside ultraPanelTable. SetBlock disposes it and replaces
        /// it each time it builds a block.
        /// </summary>
        private TableLayoutPanel panel;
      

        /// <summary>
        ///     Requisite names
        /// </summary>
        private List<string> FieldNameList = new List<string>();

        /// <summary>
        /// Name and adjusted value of a block's source field. The LoadBlocks loop overwrites them
        /// for each block in turn, SetBlock recomputes them for the current block, and CheckSum
        /// compares against sfieldvalue.
        /// </summary>
        private string sfieldname;
        private object sfieldvalue;
        private IContainer components;
        private UltraLabel ultraLabelBlock;
        private UltraPanel ultraPanelTable;
        private DevExpress.XtraEditors.SimpleButton ultraBtNext;
        private DevExpress.XtraEditors.SimpleButton ultraBtPrevious;
        private UltraComboEditor ultraComboEditor;
        private Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private UltraLabel ulError;
        private UltraPanel ultraPanelTop;


        /// <summary>
        ///     Constructor
        /// </summary>
        public FormIFRSFillFromStat()
        {
            InitializeComponent();
            if (Globals.InteropMode != PrgInteropMode.WebApi)
            {
                // Only the navigation and Cancel buttons get the custom style, and only outside
                // WebApi interop mode.
                CustomControls.SetButtonsStyle(new[] {ultraBtNext, ultraBtPrevious, btnCancel});
            }
        }

        /// <summary>
        /// Метод запуска формы "Заповнення показників відповідно до документів статистики"
        /// </summary>
        /// <param name="cardCode"></param>
        /// <param name="xmlNode"></param>
        /// <param name="dicDesc"></param>
        /// <returns></returns>
        public static Dictionary<string, Dictionary<string, double>> Run(long cardCode, XmlNode xmlNode,out Dictionary<string, Dictionary<string, string>> dicDesc)
        {
            //Dictionary для расшифровок
            dicDesc = null;
            // The using block disposes the form after the dialog closes. The returned dictionaries
            // are plain fields, so they are handed out before disposal.
            using (var frm = new FormIFRSFillFromStat())
            {

                frm.LoadBlocks(cardCode, xmlNode);
                // LoadBlocks sets blocks to null on any load error, which is the signal to return
                // null without opening the dialog.
                if (frm.blocks == null)
                    return null;
                // The first block has to be built before ShowDialog, because the combo's
                // SelectedIndex was set before its handler was attached and so did not trigger
                // SetBlock.
                frm.SetBlock();                
                // btnCancel carries DialogResult.Cancel, so cancelling or closing the window
                // returns null. Only btnOk_Click sets OK.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    dicDesc = frm._dicDesc;
                    return frm.ResultDic;
                }
                else
                    return null;
            }
        }

        /// <summary>
        ///    Загрузка формы
        /// </summary>
        /// <param name="cardCode"></param>
        /// <param name="xmlNode"></param>
        private void LoadBlocks(long cardCode, XmlNode xmlNode)
        {
            try
            {
                // Loads the statistics document for the card code. Its visual document supplies
                // the source values looked up by field name.
                ZDocumentImplData doc = ObjHelper.GetReps.OpenDocumentWithoutBlocking(cardCode, true);
                this.visualDoc = doc.GetDocumentInstance();


                // Each "sfield" child is one block. Its name attribute names the value in the
                // document, and its appendix/field children are the requisites that value is split
                // into.
                blocks = xmlNode.SelectNodes("sfield");
                ultraComboEditor.Items.Clear();

                for (int i = 0; i < blocks.Count; i++)
                {
                    XmlNodeList requisites = blocks[i].SelectNodes("appendix/field");

                    // A block without an appendix node or charcode attribute throws here. The
                    // catch below then aborts the whole load.
                    var char_code = blocks[i].SelectSingleNode("appendix").Attributes["charcode"].Value;
                    // blockData is keyed by block index, the same number used as the combo item
                    // value and as currentBlockIndex.
                    blockData[i] = new Dictionary<string, double>();

                    sfieldname = blocks[i].Attributes["name"]?.Value;
                    sfieldvalue = this.visualDoc.GetValue(sfieldname);
                    if (sfieldvalue != null)
                    {
                        // The absolute value is taken before any sign inversion. With both flags
                        // set, -7 becomes 7 and then -7, and 5 becomes 5 and then -5, so the
                        // result is never positive.
                        if (blocks[i].Attributes["absolutevalue"]?.Value == "1")
                        {
                            sfieldvalue = Math.Abs(Convert.ToDouble(sfieldvalue));
                        }

                        if (blocks[i].Attributes["signinversion"]?.Value == "1")
                        {
                            sfieldvalue = -1 * Convert.ToDouble(sfieldvalue);
                        }

                        // When a block has exactly one requisite, the whole source value is
                        // prefilled into it, so the sum check passes without input. With several
                        // requisites the user splits the value by hand.
                        if (requisites.Count == 1)
                        {
                            // запонування одного реквизиту  
                            var name = requisites[0].Attributes["name"].Value;
                            if (!string.IsNullOrEmpty(name))
                            {
                                blockData[i][name] = Convert.ToDouble(sfieldvalue);
                            }
                        }
                    }

                    // Descriptions are grouped by charcode. Blocks that share a charcode share one
                    // inner dictionary, and a later description for the same requisite name
                    // replaces an earlier one.
                    for (int j = 0; j < requisites.Count; j++)
                    {
                        var name = requisites[j].Attributes["name"].Value;
                        if (!string.IsNullOrEmpty(name))
                        {
                            if (!_dicDesc.ContainsKey(char_code))
                            {
                                _dicDesc[char_code] = new Dictionary<string, string>();
                            }
                                

                            _dicDesc[char_code][name] = requisites[j]
                                .Attributes["description"].Value;
                        }
                    }

                    // The item value is the block index, and the text is a 1-based number plus the
                    // block description, e.g. block 0 described "Sales" shows "1 Sales".
                    ultraComboEditor.Items.Add(i, $"{i + 1} {blocks[i]?.Attributes["description"]?.Value}");
                }
                // The index is set before the SelectionChanged handler is attached, so this does
                // not build a block.
                ultraComboEditor.SelectedIndex = 0;
                ultraComboEditor.SelectionChanged += UltraComboEditor_SelectionChanged;
                ultraBtPrevious.Click += ultraBtPrevious_Click;
                ultraBtNext.Click += ultraBtNext_Click;
            }
            catch (Exception ex)
            {
                // Any load error is shown, the loaded blocks are dropped and Run returns without
                // opening the dialog.
                MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                blocks = null;
            }
        }

        /// <summary>
        ///     Attach requisites block by current index
        /// </summary>
        private void SetBlock()
        {

            // Guards against a failed load or an index past the end. In both cases nothing is
            // rebuilt.
            if (blocks == null || blocks.Count <= currentBlockIndex)
                return;
            try
            {
                Cursor = Cursors.WaitCursor;
                TableLayoutPanel tp = new TableLayoutPanel();
                try
                {
                    FieldNameList.Clear();
                    
                    tp.SuspendLayout();
                    SuspendLayout();

                    Appearance lblHeaderAppearance = new Appearance { TextHAlignAsString = "Center", TextVAlignAsString = "Top" };
                    AppearanceBase lblAppearance = new Appearance { TextHAlignAsString = "Left", TextVAlignAsString = "Middle" };

                    // Recomputes the adjusted source value for the current block, because after
                    // the LoadBlocks loop sfieldvalue holds the last block's value. The flag
                    // handling matches LoadBlocks.
                    sfieldname = blocks[currentBlockIndex].Attributes["name"]?.Value;
                    sfieldvalue = this.visualDoc.GetValue(sfieldname);
                    if (sfieldvalue != null)
                    {
                        if (blocks[currentBlockIndex].Attributes["absolutevalue"]?.Value == "1")
                        {
                            sfieldvalue = Math.Abs(Convert.ToDouble(sfieldvalue));
                        }

                        if (blocks[currentBlockIndex].Attributes["signinversion"]?.Value == "1")
                        {
                            sfieldvalue = -1 * Convert.ToDouble(sfieldvalue);
                        }
                    }

                    // Runs before the editors are built, so the error label reflects the block
                    // about to be shown. A null source value converts to 0 in CheckSum.
                    CheckSum();
                    if (sfieldvalue != null)
                    {
                        // Formats the value with two decimals in the invariant culture, e.g. "[F1]
                        // Revenue 1234.50". With no value the header starts with "0.00" instead.
                        ultraLabelBlock.Text = "[" + sfieldname + "] " + blocks[currentBlockIndex].Attributes["description"].Value + " " + (Convert.ToDouble(sfieldvalue).ToString("#0.00", NumberFormatInfo.InvariantInfo));
                    }
                    else
                    {
                        ultraLabelBlock.Text = "0.00 [" + sfieldname + "] " + blocks[currentBlockIndex].Attributes["description"].Value;
                    }

                    XmlNodeList appendices = blocks[currentBlockIndex].SelectNodes("appendix/field");

                    var char_code = blocks[currentBlockIndex].SelectSingleNode("appendix").Attributes["charcode"].Value;

                    tp.AutoSize = true;
                    tp.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
                    tp.ColumnCount = 2;
                    tp.RowCount = appendices.Count;
                    // Labels are capped at three quarters of the panel width using integer
                    // division, e.g. 880 / 4 * 3 = 660.
                    int tableWidth = ultraPanelTable.Width / 4 * 3;
                    // Each requisite gets one row, with its description label in column 0. A
                    // numeric editor goes in column 1 only when the requisite has a non-empty
                    // name.
                    for (int i = 0; i < appendices.Count; i++)
                    {
                        var lbl = new UltraLabel();
                        lbl.MaximumSize = new Size(tableWidth, tableWidth);
                        lbl.AutoSize = true;
                        lbl.WrapText = true;
                        lbl.Appearance = lblAppearance;
                        lbl.Text = appendices[i].Attributes["description"].Value;
                        tp.Controls.Add(lbl, 0, i);

                        var name = appendices[i].Attributes["name"].Value;
                  
                        if (!string.IsNullOrEmpty(name))
                        {
                            int decimalLength = 2;
                            string maskInput = "0:#,0";
                            if (decimalLength > 0)
                            {
                                maskInput += ".";
                                maskInput = maskInput.PadRight(maskInput.Length + decimalLength, '0');
                            }
                            
                            var numEdit = new UltraNumericEditor();
                            ((System.ComponentModel.ISupportInitialize)(numEdit)).BeginInit();
                            numEdit.UseAppStyling = false;
                            numEdit.Appearance = appearanceEdit;
                            numEdit.BorderStyle = UIElementBorderStyle.Solid;
                            numEdit.Dock = DockStyle.Fill;
                            numEdit.Margin = new Padding(0);
                            // A blank editor stands for "not distributed". When cleared,
                            // UltraEditor_Validated removes the requisite from blockData.
                            numEdit.Nullable = true;
                            numEdit.NullText = " ";
                            numEdit.NumericType = NumericType.Double;
                            numEdit.MaxValue = double.MaxValue;
                            numEdit.MinValue = double.MinValue;
                            numEdit.PromptChar = ' ';
                            // With decimalLength 2 the mask is "{double:-13.2}": a signed value
                            // with up to 13 integer digits and 2 decimals.
                            numEdit.MaskInput = "{double:-" + (15 - decimalLength) + "." + decimalLength + "}";

                            // The requisite name is carried in Tag and read back when the value is
                            // validated.
                            numEdit.Tag = name;

                                // Restores what was entered earlier, so values survive moving
                                // between blocks.
                                if (blockData[currentBlockIndex].ContainsKey(name))
                                {
                                    numEdit.Value = blockData[currentBlockIndex][name];
                                }

                                tp.Controls.Add(numEdit, 1, i);
                                numEdit.KeyDown += UltraNumericEditor_KeyDown;
                                numEdit.Validated += UltraEditor_Validated;
                                ((System.ComponentModel.ISupportInitialize)(numEdit)).EndInit();
                            
                        }
                    }
                   
                    // Disposes the previous table. Children are removed from the last index down,
                    // so the remaining indices stay valid while each control's bindings are
                    // cleared and the control is disposed.
                    if (panel != null)
                    {
                        ultraPanelTable.ClientArea.Controls.Clear();
                        panel.SuspendLayout();
                        panel.Visible = false;

                        for (int i = panel.Controls.Count - 1; i > -1; i--)
                        {
                            Control cl = panel.Controls[i];
                            panel.Controls.RemoveAt(i);
                            cl.DataBindings.Clear();
                            cl?.Dispose();
                        }

                        panel.Controls.Clear();
                        panel.ResumeLayout(false);
                        panel.PerformLayout();
                        panel.Dispose();
                        panel = null;
                    }

                    // The new table is attached only after the old one is cleared, and panel now
                    // points to it for the next rebuild.
                    tp.Parent = ultraPanelTable.ClientArea;
                    panel = tp;
                }
                catch (Exception e)
                {
                    // A build error is only traced. The finally block still resumes layout, and
                    // the new table is not attached if the error came before that step.
                    System.Diagnostics.Trace.TraceError(e.ToString());
                }
                finally
                {
                    tp.ResumeLayout(false);
                    tp.PerformLayout();
                    ResumeLayout(false);
                    PerformLayout();
                }
                // Processes pending messages so the new table's size is laid out before
                // panel.Width is used to place the Next button.
                Application.DoEvents();
                
                // Aligns Next with the table's right edge, then keeps it 8 px inside the form and
                // 8 px right of the combo. For example, with form width 904 and button width 100,
                // Left is capped at 796.
                if (panel != null)
                    ultraBtNext.Left = panel.Left + panel.Width - ultraBtNext.Width;
                if (ultraBtNext.Left > Width - 8 - ultraBtNext.Width)
                    ultraBtNext.Left = Width - 8 - ultraBtNext.Width;
                if (ultraBtNext.Left < ultraComboEditor.Left + ultraComboEditor.Width + 8)
                    ultraBtNext.Left = ultraComboEditor.Left + ultraComboEditor.Width + 8;
                // Previous is enabled only past the first block, and Next only before the last
                // one.
                ultraBtPrevious.Enabled = blocks != null && blocks.Count > 0 && 0 < currentBlockIndex;
                ultraBtNext.Enabled = blocks != null && blocks.Count > currentBlockIndex + 1;
                // Syncs the combo after button navigation. The handler is detached meanwhile so
                // the change does not start a second SetBlock.
                if (currentBlockIndex != ultraComboEditor.SelectedIndex)
                {
                    ultraComboEditor.SelectionChanged -= UltraComboEditor_SelectionChanged;
                    ultraComboEditor.SelectedIndex = currentBlockIndex;
                    ultraComboEditor.SelectionChanged += UltraComboEditor_SelectionChanged;
                }
            }
                finally
                {
                // Restores the cursor even if building or laying out the table threw.
                Cursor = Cursors.Default;
                }
            }
        
        /// <summary>
        ///     Обработка изменения значения реквизита
        /// </summary>
        private void UltraEditor_Validated(object sender, EventArgs e)
        {
            var requisite = ((Control)sender).Tag.ToString();
            var value = ((UltraNumericEditor)sender).Value;
            
                double doubleValue;
            // A null or unparsable value removes the requisite from the block, so it no longer
            // counts in the sum check or in ResultDic.
            if (value == null ||
                !double.TryParse(value.ToString(), out doubleValue))
            {
                blockData[currentBlockIndex].Remove(requisite);
            }
            else
            {
                blockData[currentBlockIndex][requisite] = doubleValue;
                }
            

            // Rechecks the sum on each committed edit.
            CheckSum();
        }

        /// <summary>
        ///     Метод проверки правильности заполнения
        /// </summary>
        private void CheckSum()
        {
            
            // Sums the current block's entered values and compares them with sfieldvalue, allowing
            // a difference of up to 0.00499. For example, a source of 100.00 against entries 60
            // and 39.99 (sum 99.99) shows the message. With no entries nothing is shown, and the
            // message does not block OK.
            double sum = 0;
            foreach (var blockDataItem in blockData[currentBlockIndex])
            {
                sum += blockDataItem.Value;
            }
            if (blockData[currentBlockIndex].Count > 0 && Math.Abs(sum - Convert.ToDouble(sfieldvalue)) > 0.00499)
            {
                ulError.Text = $"Значення з документа статистики {Convert.ToDouble(sfieldvalue).ToString("#0.00", NumberFormatInfo.InvariantInfo)} не співпадає з сумою розподілених значень {sum.ToString("#0.00", NumberFormatInfo.InvariantInfo)}";
            }
            else
            {
                ulError.Text = null;
            }
        }

        /// <summary>
        ///     Переходы по полям ввода реквизита
        /// </summary>
        private void UltraNumericEditor_KeyDown(object sender, KeyEventArgs e)
        {
            // Only editor controls are handled. Up moves focus to the previous control in tab
            // order, and Down and Enter move to the next, wrapping at the ends. Each of these keys
            // is marked handled.
            var editor = sender as Infragistics.Win.UltraWinEditors.EditorButtonControlBase;
            if (editor == null)
                return;
            switch (e.KeyData)
            {
                case Keys.Up:
                {
                    this.SelectNextControl((Control) editor, false, true, true, true);
                        e.Handled = true;
                        return;
                }
                case Keys.Down:
                {
                    this.SelectNextControl((Control)editor, true, true, true, true);
                        e.Handled = true;
                        return;
                }
                case Keys.Enter:
                {
                    this.SelectNextControl((Control)editor, true, true, true, true);
                    e.Handled = true;
            return;
                    }
            }
        }


        /// <summary>
        ///     Для навигации по блокам
        /// </summary>
        private void ultraBtPrevious_Click(object sender, EventArgs e)
        {
            // Steps back only when above the first block. SetBlock runs in every case, so at index
            // 0 it just rebuilds the current block.
            if (blocks != null && blocks.Count > 0 && 0 < currentBlockIndex)
            {
                currentBlockIndex--;
            }

            SetBlock();
        }

        /// <summary>
        ///     Для навигации по блокам
        /// </summary>
        private void ultraBtNext_Click(object sender, EventArgs e)
        {
            // Steps forward only when a later block exists, then rebuilds as in the Previous
            // handler.
            if (blocks != null && blocks.Count > currentBlockIndex + 1)
            {
                currentBlockIndex++;
            }

            SetBlock();
        }

        /// <summary>
        ///     Для навигации по блокам
        /// </summary>
        private void UltraComboEditor_SelectionChanged(object sender, EventArgs e)
        {
            // Skips the rebuild when the index already matches, e.g. when SetBlock has just synced
            // the combo itself.
            if (currentBlockIndex != ultraComboEditor.SelectedIndex)
            {
                this.currentBlockIndex = ultraComboEditor.SelectedIndex;
                SetBlock();
            }
        }

        /// <summary>
        ///     Закрытие формы с сохранением значений
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // вносим изменения в результирующую матрицу
            for (int i = 0; i < blocks.Count; i++)
            {
                // Merges blocks by charcode. When blocks share a charcode and a requisite name,
                // their values are added, e.g. A=10 in block 0 and A=5 in block 1 give A=15. A
                // block with no entries adds no charcode key.
                var char_code = blocks[i].SelectSingleNode("appendix").Attributes["charcode"].Value;
                foreach (var blockDataItem in blockData[i])
                {
                   
                    if (!ResultDic.ContainsKey(char_code))
                    {
                        ResultDic[char_code] = new Dictionary<string, double>();
                    }
                    
                    if (ResultDic[char_code].ContainsKey(blockDataItem.Key))
                    {
                        ResultDic[char_code][blockDataItem.Key] =
                            ResultDic[char_code][blockDataItem.Key] + blockDataItem.Value;
                    }
                    else
                    {
                        ResultDic[char_code][blockDataItem.Key] = blockDataItem.Value;
                    }
                    
                }
            }
            // Setting DialogResult closes the modal dialog, and Run then reads ResultDic and
            // _dicDesc.
            DialogResult = DialogResult.OK;
        }

        #region дизайнер формы 

        /// <summary>
        ///     Освобождение памяти при закрытии диалога
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container when disposing. base.Dispose disposes the form's
            // child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this.ultraLabelBlock = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelTable = new Infragistics.Win.Misc.UltraPanel();
            this.ultraBtNext = new DevExpress.XtraEditors.SimpleButton();
            this.ultraBtPrevious = new DevExpress.XtraEditors.SimpleButton();
            this.ultraComboEditor = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ulError = new Infragistics.Win.Misc.UltraLabel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.ultraPanelTop = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanelTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor)).BeginInit();
            this.panel1.SuspendLayout();
            this.ultraPanelTop.ClientArea.SuspendLayout();
            this.ultraPanelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabelBlock
            // 
            this.ultraLabelBlock.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance7.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance7.TextHAlignAsString = "Left";
            appearance7.TextVAlignAsString = "Middle";
            this.ultraLabelBlock.Appearance = appearance7;
            this.ultraLabelBlock.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabelBlock.Location = new System.Drawing.Point(12, 42);
            this.ultraLabelBlock.Name = "ultraLabelBlock";
            this.ultraLabelBlock.Size = new System.Drawing.Size(877, 62);
            this.ultraLabelBlock.TabIndex = 14;
            // 
            // ultraPanelTable
            // 
            this.ultraPanelTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraPanelTable.AutoScroll = true;
            this.ultraPanelTable.Location = new System.Drawing.Point(12, 110);
            this.ultraPanelTable.Name = "ultraPanelTable";
            this.ultraPanelTable.Size = new System.Drawing.Size(880, 436);
            this.ultraPanelTable.TabIndex = 13;
            // 
            // ultraBtNext
            // 
            this.ultraBtNext.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraBtNext.Appearance.Options.UseFont = true;
            this.ultraBtNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraBtNext.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraBtNext.Location = new System.Drawing.Point(792, 13);
            this.ultraBtNext.Name = "ultraBtNext";
            this.ultraBtNext.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraBtNext.Size = new System.Drawing.Size(100, 25);
            this.ultraBtNext.TabIndex = 12;
            this.ultraBtNext.Text = "Далі >>";
            // 
            // ultraBtPrevious
            // 
            this.ultraBtPrevious.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraBtPrevious.Appearance.Options.UseFont = true;
            this.ultraBtPrevious.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraBtPrevious.Location = new System.Drawing.Point(12, 13);
            this.ultraBtPrevious.Name = "ultraBtPrevious";
            this.ultraBtPrevious.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraBtPrevious.Size = new System.Drawing.Size(100, 25);
            this.ultraBtPrevious.TabIndex = 10;
            this.ultraBtPrevious.Text = "<< Назад";
            // 
            // ultraComboEditor
            // 
            this.ultraComboEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraComboEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditor.Location = new System.Drawing.Point(118, 13);
            this.ultraComboEditor.MaxDropDownItems = 25;
            this.ultraComboEditor.Name = "ultraComboEditor";
            this.ultraComboEditor.Size = new System.Drawing.Size(651, 21);
            this.ultraComboEditor.TabIndex = 11;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ulError);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 552);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(904, 52);
            this.panel1.TabIndex = 15;
            // 
            // ulError
            // 
            this.ulError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearance11.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance11.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance11.TextHAlignAsString = "Left";
            appearance11.TextVAlignAsString = "Middle";
            this.ulError.Appearance = appearance11;
            this.ulError.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.ulError.Location = new System.Drawing.Point(12, 7);
            this.ulError.Name = "ulError";
            this.ulError.Size = new System.Drawing.Size(708, 39);
            this.ulError.TabIndex = 15;
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(817, 17);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Скасувати";
            // 
            // btnOk
            // 
            this.btnOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOk.Appearance.Options.UseFont = true;
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(736, 17);
            this.btnOk.Name = "btnOk";
            this.btnOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "ОК";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ultraPanelTop
            // 
            this.ultraPanelTop.AutoScroll = true;
            // 
            // ultraPanelTop.ClientArea
            // 
            this.ultraPanelTop.ClientArea.Controls.Add(this.ultraLabelBlock);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ultraComboEditor);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ultraBtPrevious);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ultraBtNext);
            this.ultraPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanelTop.Location = new System.Drawing.Point(0, 0);
            this.ultraPanelTop.Name = "ultraPanelTop";
            this.ultraPanelTop.Size = new System.Drawing.Size(904, 111);
            this.ultraPanelTop.TabIndex = 16;
            // 
            // FormIFRSFillFromStat
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 604);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ultraPanelTable);
            this.Controls.Add(this.ultraPanelTop);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "FormIFRSFillFromStat";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Перенесення даних ";
            this.ultraPanelTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ultraPanelTop.ClientArea.ResumeLayout(false);
            this.ultraPanelTop.ClientArea.PerformLayout();
            this.ultraPanelTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

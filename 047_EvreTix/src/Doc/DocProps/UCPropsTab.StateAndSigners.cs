/*
 * Builds, selects, exports and prints the content of the document properties tabs in tcProps,
 * where each UltraTab carries a ProtoTabData tag whose Kind decides how it is handled. State tabs
 * are looked up by send status and activated. GetContentRich turns the active tab into a
 * RichTextBox or a TextControl, which ExportProps saves as RTF or PDF and PrintProps prints.
 * CheckSigns gathers a signature blob for the active state tab and passes it to the signature
 * check dialog. A single signers tab is built once as a two-by-two layout, found again by walking
 * tab, panel and layout, and filled with one formatted block per signer, last list entry first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Config;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using TXTextControl;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Doc;
using ZvitInterface.MessageParsingData;
using EvreTix.RTFDoc;
using EvreTix.RTFDoc.RTFView;
using ColumnStyle = System.Windows.Forms.ColumnStyle;

namespace EvreTix.Doc.DocProps;

public partial class UCPropsTab : UserControl, IPropsTabViewer, IPropsTabCustomTab
    {
        /// <summary>
        /// Selects the whole text and gives it a single tab stop at 180 pixels, so any
        /// tab-separated text in the box lines up at that column.
        /// </summary>
        private void CenterRichText(RichTextBox tb)
        {
            tb.SelectAll();
            tb.SelectionTabs = new int[1]
            {
                180
            };
        }

        /// <summary>
        /// Returns the first tab tagged as a state tab whose ItemData status equals the given one,
        /// or null when none matches. Tabs without a ProtoTabData tag or with null ItemData are
        /// skipped.
        /// </summary>
        private UltraTab FindStateTab(DocSendStt state)
        {
            UltraTab result = null;
            foreach (UltraTab tab in tcProps.Tabs)
            {
                ProtoTabData protoTabData = tab.Tag as ProtoTabData;
                if (protoTabData != null && protoTabData.Kind == ProtoTabKind.protKindState &&
                    protoTabData.ItemData != null && protoTabData.ItemData.Status == state)
                {
                    result = tab;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Looks up the tab for the requested status. If that fails and the status is Local, it
        /// tries further statuses in a fixed order: Local, ContributionQE2Confirm, MessageConfirm,
        /// ContributionRefuse, ContributionQE1Confirm, ContributionSend. The first tab found wins.
        /// For any other status a missing tab ends the search.
        /// </summary>
        private void ShowStateTab(DocSendStt state)
        {
            UltraTab ultraTab = FindStateTab(state);
            if (ultraTab == null && state == DocSendStt.Local)
            {
                ultraTab = FindStateTab(DocSendStt.Local);
                if (ultraTab == null)
                {
                    ultraTab = FindStateTab(DocSendStt.ContributionQE2Confirm);
                    if (ultraTab == null)
                    {
                        ultraTab = FindStateTab(DocSendStt.MessageConfirm);
                        if (ultraTab == null)
                        {
                            ultraTab = FindStateTab(DocSendStt.ContributionRefuse);
                            if (ultraTab == null)
                            {
                                ultraTab = FindStateTab(DocSendStt.ContributionQE1Confirm);
                                if (ultraTab == null)
                                {
                                    ultraTab = FindStateTab(DocSendStt.ContributionSend);
                                }
                            }
                        }
                    }
                }
            }

            // If no tab was found, nothing is selected and ShowProps is not called.
            if (ultraTab == null)
            {
                return;
            }

            // Both the selected and the active tab are set before ShowProps, so the properties
            // shown match the tab that now has focus.
            tcProps.SelectedTab = ultraTab;
            tcProps.ActiveTab = ultraTab;
            ShowProps();
        }

        private void tcProps_ActiveTabChanging(object sender, ActiveTabChangingEventArgs e)
        {
            // The change is allowed by default, and the adapter then gets the final say through
            // the same event args.
            e.Cancel = false;
            _DocControlAdapter.ActiveTabChanging(sender, e);
        }

        /// <summary>
        /// Builds a default save name from the journal row of the active state tab. It finds the
        /// CARDJOURNALOPER row whose CODE equals ItemData.RowCode and cuts the last four characters
        /// from its FILENAME, so "REPORT.xml" gives "REPORT". With no tab data, no matching row or
        /// a shorter name, the name is returned as is or left empty.
        /// </summary>
        protected virtual string GetFileNameProto()
        {
            string fileNameClear = "";
            ProtoTabData protoTabData = tcProps.ActiveTab?.Tag as ProtoTabData;
            if (protoTabData == null || protoTabData.ItemData == null)
            {
                return fileNameClear;
            }

            DataRow[] array =
                cardJournalDS.CARDJOURNALOPER.Select(string.Format("CODE='{0}'", protoTabData.ItemData.RowCode));

            if (array.Length != 0)
            {
                fileNameClear = array[0]["FILENAME"].ToString();

                // Names shorter than four characters are kept whole, because Remove would throw on
                // a negative index.
                if (fileNameClear.Length >= 4)
                    fileNameClear = fileNameClear.Remove(fileNameClear.Length - 4);
            }

            return fileNameClear;
        }

        /// <summary>
        /// Empty hook that derived controls can override.
        /// </summary>
        protected virtual void OnActiveTabChanged(ActiveTabChangedEventArgs e)
        {
        }

        private void tcProps_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // A null tab leaves the last recorded index in _currTabIndex unchanged.
            if (e.Tab != null)
            {
                _currTabIndex = e.Tab.Index;
            }
        }

        /// <summary>
        /// Asks for a target file and writes the active tab's content there. The chosen extension
        /// decides the format: ".rtf" goes through the RichTextBox, anything else through a
        /// TextControl saved as PDF.
        /// </summary>
        private void ExportProps()
        {
            using SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = GetFileNameProto();

            saveFileDialog.Filter = "Word|*.rtf|PDF|*.pdf";
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK && saveFileDialog.FileName.Length > 0)
            {
                try
                {
                    TextControl txc;
                    RichTextBox rtbox;
                    // The extension is compared in upper case, so "report.rtf" and "report.RTF"
                    // both take the RTF path, while "report.pdf" asks GetContentRich for a
                    // TextControl.
                    if (!GetContentRich(System.IO.Path.GetExtension(saveFileDialog.FileName).ToUpper() == ".RTF",
                            out txc, out rtbox))
                    {
                        // False from GetContentRich means there is no active tab, no tab data or
                        // no usable component, and then no file is written.
                        return;
                    }

                    if (txc != null)
                    {
                        // The TextControl is made in GetContentRich for this export only, so it is
                        // disposed right after saving.
                        using (txc)
                        {
                            txc.Save(saveFileDialog.FileName, StreamType.AdobePDF);
                        }
                    }

                    if (rtbox != null)
                    {
                        // SaveFile with no stream type writes rich text, which matches the .rtf
                        // choice that produced this box.
                        rtbox.SaveFile(saveFileDialog.FileName);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Requests content in RTF mode and prints only the RichTextBox through DogPrint. When
        /// GetContentRich returns no box, nothing is printed.
        /// </summary>
        private void PrintProps()
        {
            TextControl txc;
            RichTextBox rtbox;
            if (!GetContentRich(true, out txc, out rtbox))
            {
                return;
            }

            if (rtbox != null)
            {
                using DogPrint dogPrint = new DogPrint(rtbox);
                dogPrint.Print();
            }
        }

        /// <summary>
        /// Virtual so that a derived control can map a tab's data to a different kind. By default
        /// it returns the stored Kind.
        /// </summary>
        protected virtual ProtoTabKind GetTabKind(ProtoTabData data)
        {
            return data.Kind;
        }

        /// <summary>
        /// Builds printable content for the active tab according to its kind. Properties, errors
        /// and signers tabs get a new RichTextBox assembled from their controls. State tabs reuse
        /// the tab's own box or a trimmed copy of it, and linked documents are exported from their
        /// grid. In RTF mode the box is returned in richEditOut. Otherwise the box's RTF is loaded
        /// into a new TextControl, unless the grid export already supplied one. It returns true
        /// once a kind has been handled, even if no box was produced.
        /// </summary>
        protected virtual bool GetContentRich(bool isRTFFormat, out TextControl txControl, out RichTextBox richEditOut)
        {
            txControl = null;
            richEditOut = null;
            if (tcProps.ActiveTab == null)
            {
                return false;
            }

            ProtoTabData protoTabData = tcProps.ActiveTab.Tag as ProtoTabData;
            if (protoTabData == null)
            {
                return false;
            }

            RichTextBox richTextBox = null;
            ProtoTabKind tabKind = GetTabKind(protoTabData);
            if (tabKind == ProtoTabKind.protKindProps)
            {
                // Only the list view is needed here; each item yields a line of its text followed,
                // when it has a PropItemInfo tag, by two spaces and the value.
                FindPropsTabComponents(out var foundTab, out var foundListView);
                if (foundListView == null)
                {
                    return false;
                }


                richTextBox = new RichTextBox();

                var stringBuilder = new StringBuilder();

                stringBuilder.Append("Властивості документа\n");
                stringBuilder.Append(_DocData.FDocumentName);
                stringBuilder.Append("\n\n");

                foreach (UltraListViewItem row in foundListView.Items)
                {
                    var propItemInfo = row.Tag as PropItemInfo;
                    stringBuilder.Append(row.Text);
                    if (propItemInfo != null)
                    {
                        stringBuilder.Append("  ");
                        stringBuilder.Append(propItemInfo.Value);
                    }

                    stringBuilder.Append("\n");
                }
                richTextBox.Clear();
                richTextBox.AppendText(stringBuilder.ToString());
            }
            else if (tabKind == ProtoTabKind.protKindErrors)
            {
                // The errors layout is looked up in full, but only its list view is read, one line
                // per item.
                FindErrorsTabComponents(out var foundTab2, out var foundListView2, out var foundPanel1,
                    out var foundPanel2);
                if (foundListView2 == null)
                {
                    return false;
                }

                richTextBox = new RichTextBox();

                var stringBuilder2 = new StringBuilder();

                stringBuilder2.Append("Протокол перевірки документа\n");
                stringBuilder2.Append(_DocData.FDocumentName);
                stringBuilder2.Append("\n\n");

                foreach (UltraListViewItem item in foundListView2.Items)
                {
                    stringBuilder2.Append(item.Text);
                    stringBuilder2.Append(Environment.NewLine);
                }

                richTextBox.Clear();
                richTextBox.AppendText(stringBuilder2.ToString());
            }
            else if (tabKind == ProtoTabKind.protKindState)
            {
                RichTextBox richTextBox2;
                FindProtoTabComponents(tcProps.ActiveTab, out richTextBox2);
                ProtoTabData protoTabData2 = tcProps.ActiveTab.Tag as ProtoTabData;

                // Every state except MessageCreate exports the tab's box unchanged.
                if (protoTabData2 == null || protoTabData2.ItemData.Status != DocSendStt.MessageCreate)
                {
                    richTextBox = richTextBox2;
                }
                else
                {
                    // For MessageCreate, the journal entry is loaded without its blob to see
                    // whether it has any row with RCVTYPE 2. Only then is the exported text cut
                    // down.
                    ZvitData.DocJournalDS.CARDJOURNALOPERDataTable cardJournalData =
                        ObjHelper.GetReps.GetCardJournalByCodeWithOutBlob(protoTabData2.ItemData.RowCode);
                    if (cardJournalData != null && cardJournalData.Select(string.Format(" RCVTYPE = {0}", 2))
                            .Length != 0)
                    {
                        richTextBox = new RichTextBox();
                        // Find returns the character position of the "Текст:" marker. Everything
                        // before it is copied as RTF into a fresh box, so the marker and the text
                        // after it are left out of the export.
                        int positionText = richTextBox2.Find("Текст:");
                        if (positionText == -1)
                        {
                            // Without the marker the copy is dropped, and the check after this
                            // block falls back to the full tab box.
                            richTextBox = null;
                        }

                        if (positionText > -1)
                        {
                            try
                            {
                                richTextBox2.SuspendLayout();

                                // Копіюємо частину тексту з початку
                                richTextBox2.SelectionStart = 0;
                                richTextBox2.SelectionLength = positionText;
                                string part1Text = richTextBox2.SelectedRtf;

                                // Вставляємо текст у новий об'єкт
                                richTextBox.SelectionStart = richTextBox.SelectionLength = 0;
                                richTextBox.SelectedRtf = part1Text;
                            }
                            finally
                            {
                                // The source box is a visible control, so its selection is reset
                                // and layout resumed even if copying throws.
                                richTextBox2.SelectionStart = richTextBox2.SelectionLength = 0;
                                richTextBox2.ResumeLayout();
                            }
                        }
                        else
                        {
                            richTextBox = richTextBox2;
                        }
                    }
                }

                // Also covers MessageCreate entries with no RCVTYPE 2 row, which left richTextBox
                // null above.
                if (richTextBox == null)
                {
                    richTextBox = richTextBox2;
                }
            }
            else if (protoTabData.Kind == ProtoTabKind.protKindLinkedDocs)
            {
                FindLinkedDocsTab();
                if (_UCLinkedDocs != null)
                {
                    ExportGridTX exportGridTX2 = new ExportGridTX
                    {
                        UGrid = _UCLinkedDocs.Grid
                    };
                    // ExportGrid may fill txControl itself. In that case the non-RTF step at the
                    // end keeps it instead of building a new one.
                    string text = exportGridTX2.ExportGrid(isRTFFormat, out txControl);
                    if (isRTFFormat)
                    {
                        richTextBox = new RichTextBox();
                        using MemoryStream stream = new MemoryStream(Encoding.ASCII.GetBytes(text));
                        richTextBox.LoadFile(stream, RichTextBoxStreamType.RichText);
                    }
                }
            }
            else if (protoTabData.Kind == ProtoTabKind.protKindReqWarning ||
                     protoTabData.Kind == ProtoTabKind.protKindReqValidatorCheckResult)
            {
                // For warning and validator tabs, the first control on the tab page is taken as
                // the content when it is a RichTextBox.
                if (tcProps.ActiveTab.TabPage.Controls.Count > 0)
                {
                    richTextBox = (tcProps.ActiveTab.TabPage.Controls[0] as RichTextBox);
                }
            }
            else if (tabKind == ProtoTabKind.DocSigners)
            {
                FindDocSignersTabComponents(out var layoutPanel);
                if (layoutPanel == null)
                {
                    return false;
                }

                // отримуємо текстові поля
                GetRichTextBoxes(layoutPanel, out var mySignersRTB, out var partnerSignersRTB);

                richTextBox = new RichTextBox();
                richTextBox.Clear();

                // Заголовок
                richTextBox.SelectionFont = new Font("Microsoft Sans Serif", 12, FontStyle.Bold | FontStyle.Bold);
                richTextBox.AppendText("Інформація про підписи:" + "\n" + _DocData.FDocumentName + "\n\n");

                // Мої підписи
                richTextBox.SelectionFont = new Font("Microsoft Sans Serif", 10, FontStyle.Bold | FontStyle.Bold);
                richTextBox.AppendText("Мої підписи:\n");
                // Moving the caret to the end before setting SelectedRtf inserts each column's
                // formatted text after the heading, keeping its fonts.
                richTextBox.Select(richTextBox.TextLength, 0);
                richTextBox.SelectedRtf = mySignersRTB.Rtf;

                // Додаємо пустий рядок для розділення
                richTextBox.AppendText("\n");

                // Підписи контрагента
                richTextBox.SelectionFont = new Font("Microsoft Sans Serif", 10, FontStyle.Bold | FontStyle.Bold);
                richTextBox.AppendText("Підписи контрагента:\n");
                richTextBox.Select(richTextBox.TextLength, 0);
                richTextBox.SelectedRtf = partnerSignersRTB.Rtf;
            }

            // In RTF mode only the box is returned, and txControl stays as set above: null, or
            // what the grid export produced.
            if (isRTFFormat)
            {
                richEditOut = richTextBox;
            }
            else if (txControl == null)
            {
                // The PDF path loads the whole RTF of the built box into a new TextControl. The
                // selection is cleared afterwards and the box's layout resumed.
                txControl = new TextControl();
                txControl.CreateControl();
                try
                {
                    richTextBox.SuspendLayout();
                    richTextBox.SelectionStart = 0;
                    richTextBox.SelectionLength = richTextBox.TextLength;
                    txControl.Load(richTextBox.SelectedRtf, StringStreamType.RichTextFormat);
                    richTextBox.SelectionStart = richTextBox.SelectionLength = 0;
                }
                finally
                {
                    richTextBox.ResumeLayout();
                }
            }

            return true;
        }

        /// <summary>
        /// For contribution forms, puts a receipt heading in front of the text of the first or
        /// second receipt, chosen by the entry status. Other statuses and forms add nothing.
        /// </summary>
        private void InsertTeldanexKvtInfo(ProtoTabData data, RichTextBox ret)
        {
            if (_DocData != null && ContibutionFunc.IsContributionFormYrl(_DocData.FormCode))
            {
                if (data.ItemData.Status == DocSendStt.ContributionQE1Confirm)
                {
                    ret.AppendText("Квитанція 1:");
                    ret.AppendText(Environment.NewLine);
                    ret.AppendText(Environment.NewLine);
                    ret.AppendText("Квитанція про одержання електронного звіту (перша квитанція)");
                    ret.AppendText(Environment.NewLine);
                    ret.AppendText(Environment.NewLine);
                }
                else if (data.ItemData.Status == DocSendStt.ContributionQE2Confirm)
                {
                    ret.AppendText("Квитанція 2:");
                    ret.AppendText(Environment.NewLine);
                    ret.AppendText(Environment.NewLine);
                    ret.AppendText("Квитанція про приймання та обробку електронного звіту (друга квитанція)");
                    ret.AppendText(Environment.NewLine);
                    ret.AppendText(Environment.NewLine);
                }
            }
        }

        /// <summary>
        /// Finds the signature data for the active state tab and opens the signature check dialog
        /// with the entry's date. Later steps can replace the blob, and the card's signing blob is
        /// used only when nothing else was found.
        /// </summary>
        private void CheckSigns()
        {
            UltraTab activeTab = tcProps.ActiveTab;
            if (activeTab == null)
            {
                return;
            }

            ProtoTabData protoTabData = activeTab.Tag as ProtoTabData;
            if (protoTabData == null || protoTabData.Kind != ProtoTabKind.protKindState)
            {
                return;
            }

            IReps reps = MELVILIAEnvironment.GetObject<IReps>();
            byte[] bData = null;
            // Archived documents take DATAFILE from the journal rows already in cardJournalDS.
            // Others fetch the data from the repository by RowCode.
            if (_DocData != null && _DocData.IsArchivedDoc)
            {
                if (cardJournalDS != null && cardJournalDS.CARDJOURNALOPER != null &&
                    cardJournalDS.CARDJOURNALOPER.Rows.Count > 0)
                {
                    DataRow[] rows = cardJournalDS.CARDJOURNALOPER.Select(
                        string.Format("CODE='{0}'", protoTabData.ItemData.RowCode));
                    DocJournalDS.CARDJOURNALOPERRow cardJournalRow =
                        rows.Length > 0 ? (DocJournalDS.CARDJOURNALOPERRow)rows[0] : null;
                    bData = cardJournalRow == null || cardJournalRow.IsDATAFILENull() ? null : cardJournalRow.DATAFILE;
                }
            }
            else
            {
                bData = reps.GetCardJournalData(protoTabData.ItemData.RowCode);
            }

            // For these two statuses the journal entry may point to a related document. If that
            // code is positive and is not an operation, the related document's SIGNFILE replaces
            // the data found above.
            if (protoTabData.ItemData.Status == DocSendStt.PriemConsistency ||
                protoTabData.ItemData.Status == DocSendStt.AdministrativeProccessed)
            {
                bool isOperation = false;
                long relatedDocCode = reps.CheckCardDocByJournalCode(protoTabData.ItemData.RowCode, out isOperation);
                if (relatedDocCode > 0 && !isOperation)
                {
                    var signingData = reps.GetDocumentSigningData(relatedDocCode, null);
                    if (signingData.Count > 0 && !signingData[0].IsSIGNFILENull())
                    {
                        bData = signingData[0].SIGNFILE;
                    }
                }
            }

            // Last fallback: the current card's own signing blob.
            if (bData == null && _DocData != null)
            {
                bData = ObjHelper.GetReps.GetDocumentSigningBlob(_DocData.FCardCode, null);
            }

            DocSigner.ChekSignBlockDlg(bData, protoTabData.ItemData.Date, null);
        }

            /// <summary>
            /// Adds the single signers tab with key "docsigners" and a DocSigners tag without item
            /// data. The page holds an UltraPanel, and its client area holds a TableLayoutPanel
            /// with two 50% columns, an auto-sized header row and a content row that fills the
            /// rest. FindDocSignersTabComponents and GetRichTextBoxes find the parts through this
            /// exact nesting and these cell positions.
            /// </summary>
            private void CreateDocSignersTab()
            {
                // Створюємо новий таб
                var newTab = tcProps.Tabs.Add("docsigners", "Інформація про підписи");
                newTab.Tag = new ProtoTabData
                {
                    Kind = ProtoTabKind.DocSigners,
                    ItemData = null
                };
                newTab.TabPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
                newTab.Appearance.Image = EMPTY16x161_BMP;

                // Контейнер вкладки
                UltraPanel ultraPanel1 = new UltraPanel
                {
                    Parent = newTab.TabPage,
                    Dock = DockStyle.Fill
                };

                // Основний TableLayoutPanel
                var layoutPanel = new TableLayoutPanel
                {
                    Parent = ultraPanel1.ClientArea,
                    Dock = DockStyle.Fill,
                    ColumnCount = 2,
                    RowCount = 2
                };

                layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
                layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));

                layoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize)); // заголовки
                layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100)); // контент

                // Заголовки
                layoutPanel.Controls.Add(CreateHeaderLabel("Мої підписи"), 0, 0);
                layoutPanel.Controls.Add(CreateHeaderLabel("Підписи контрагента"), 1, 0);

                // Вміст (RichTextBox)
                layoutPanel.Controls.Add(CreateRichTextBox(), 0, 1);
                layoutPanel.Controls.Add(CreateRichTextBox(), 1, 1);

                // Clearing the selection keeps the new tab from becoming the active one when it is
                // added.
                tcProps.SelectedTab = null;
                tcProps.ActiveTab = null;
            }

            // Допоміжні методи для чистоти
            private static Label CreateHeaderLabel(string text)
            {
                // Header cell for a column: fills its cell, with a fixed light background and a
                // single border.
                return new Label
                {
                    Text = text,
                    TextAlign = ContentAlignment.MiddleLeft,
                    AutoSize = false,
                    Dock = DockStyle.Fill,
                    BackColor = Color.FromArgb(226, 232, 240),
                    Font = new Font("Microsoft Sans Serif", 10, FontStyle.Regular),
                    ForeColor = Color.Black,
                    BorderStyle = BorderStyle.FixedSingle,
                    Height = 20
                };
            }

            private RichTextBox CreateRichTextBox()
            {
                // Read-only content box for one signer column, using the control's body colour and
                // both scroll bars.
                return new RichTextBox
                {
                    ReadOnly = true,
                    BackColor = BodyBackColor,
                    BorderStyle = BorderStyle.None,
                    Dock = DockStyle.Fill,
                    ScrollBars = RichTextBoxScrollBars.Both,
                    Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular)
                };
            }
            
        /// <summary>
        /// Creates the signers tab only when no tab is tagged DocSigners, so repeated calls keep
        /// one tab.
        /// </summary>
        void IPropsTabViewer.CheckCreateDocSignersTab()
        {
            //Створення вкладки, якщо її ще не існує
            bool tabExists = tcProps.Tabs.Cast<UltraTab>()
                .Any(tab => tab.Tag is ProtoTabData && (tab.Tag as ProtoTabData).Kind == ProtoTabKind.DocSigners);

            if (!tabExists)
            {
                CreateDocSignersTab();
            }
        }

        void IPropsTabViewer.FillDocSignersTab(List<(OpSigner, DateTime, DateTime)> mySignersList,
            List<(OpSigner, DateTime, DateTime)> partnerSignersList)
        {
            // If either list is null, the tab is left as it is. An empty list still clears its
            // column and shows the no-signatures text.
            if (mySignersList == null || partnerSignersList == null)
                return;

            // Знаходимо table layout panel
            FindDocSignersTabComponents(out var layoutPanel);
            if (layoutPanel == null)
                return;

            // Both columns are reset to equal width before the boxes are filled.
            ShowSecondColumnInDocSignersTab(layoutPanel);

            // Знаходимо Rich Text Boxes в клітинках 1,1 та 2,1
            GetRichTextBoxes(layoutPanel, out var leftRTB, out var rightRTB);

            FillDocSignersTab(leftRTB, mySignersList);
            FillDocSignersTab(rightRTB, partnerSignersList);
        }

        /// <summary>
        /// Finds the layout of the signers tab by following tab, then the first UltraPanel on its
        /// page, then the first TableLayoutPanel in the panel's client area. It returns null at the
        /// first missing step.
        /// </summary>
        private void FindDocSignersTabComponents(out TableLayoutPanel layoutPanel)
        {
            layoutPanel = null;

            if (tcProps?.Tabs == null)
                return;

            // Шукаємо таб з Tag.Kind == ProtoTabKind.DocSigners
            var targetTab = tcProps.Tabs.Cast<UltraTab>()
                .FirstOrDefault(tab => tab.Tag is ProtoTabData data && data.Kind == ProtoTabKind.DocSigners);

            if (targetTab == null)
                return;

            // Перший елемент TabPage — це UltraPanel
            var ultraPanel = targetTab.TabPage.Controls.OfType<UltraPanel>().FirstOrDefault();
            if (ultraPanel == null)
                return;

            // У UltraPanel шукаємо TableLayoutPanel
            layoutPanel = ultraPanel.ClientArea.Controls.OfType<TableLayoutPanel>().FirstOrDefault();
        }
        
        /// <summary>
        /// Sets both percent columns back to 50 each. With fewer than two columns nothing changes.
        /// </summary>
        private static void ShowSecondColumnInDocSignersTab(TableLayoutPanel layoutPanel)
        {
            if (layoutPanel == null || layoutPanel.ColumnCount < 2)
                return;
                
            layoutPanel.ColumnStyles[1].Width = 50f;
            layoutPanel.ColumnStyles[0].Width = 50f;
        }

        /// <summary>
        /// GetControlFromPosition takes column then row, so (0,1) is the own-signers box and (1,1)
        /// the counterparty box. Either comes back null if the cell holds something else or the
        /// layout is smaller than two by two.
        /// </summary>
        private static void GetRichTextBoxes(TableLayoutPanel layoutPanel, out RichTextBox mySigners, out RichTextBox partnerSigners)
        {
            mySigners = null;
            partnerSigners = null;

            if (layoutPanel == null || layoutPanel.ColumnCount < 2 || layoutPanel.RowCount < 2)
                return;

            // Мої підписи — рядок 1, колонка 0
            mySigners = layoutPanel.GetControlFromPosition(0, 1) as RichTextBox;

            // Підписи контрагента — рядок 1, колонка 1
            partnerSigners = layoutPanel.GetControlFromPosition(1, 1) as RichTextBox;
        }

        /// <summary>
        /// Writes one block per signer into the box, walking the list from its last entry to its
        /// first. Each block starts with the certificate type and ": ", lists the details separated
        /// by ", " and ends with a blank line, "\n\n". ApplyFormattingToRichTextBox depends on this
        /// layout to find the part to make bold.
        /// </summary>
        internal static void FillDocSignersTab(RichTextBox richTextBox, List<(OpSigner, DateTime, DateTime)> signers)
        {
            if (richTextBox == null)
                return;

            richTextBox.Text = ""; // очищення

            // A null or empty list shows a bold "no signatures" line and skips formatting.
            if (signers == null || signers.Count == 0)
            {
                richTextBox.SelectionFont = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                richTextBox.AppendText("Підписи відсутні.");
                return;
            }

            StringBuilder sb = new StringBuilder();
            for (int i = signers.Count - 1; i >= 0; i--)
            {
                var (signer, timeSign, timeStamp) = signers[i];
                // GetCertificateType also rewrites the signer's SignState, and the GroupSign test
                // below reads it after that.
                string typeText = GetCertificateType(signer);
                sb.Append(typeText + ": ");

            
                // DateTime.MinValue marks a missing signing time, so the date part is left out.
                if (timeSign != DateTime.MinValue)
                    sb.Append($"дата та час: {timeSign}, ");

                // For a group signature DRFO is labelled as the organisation code and Name as the
                // organisation name. For any other kind they are labelled as the personal tax
                // number and full name.
                if (signer.SignState == DocSignState.GroupSign)
                {
                    sb.Append("ЄДРПОУ: " + signer.DRFO + ", ");
                    sb.Append("назва ор-ції: " + signer.Name + ", ");
                }
                else
                {
                    sb.Append("ІПН: " + signer.DRFO + ", ");
                    sb.Append("ПІБ: " + signer.Name + ", ");
                }

                sb.Append("сертифікат видано: " + signer.Issuer + ", ");
                sb.Append("SN: " + signer.SN + ", ");
                sb.Append("тип сертифікату: " + signer.IsQualified + ", ");
                sb.Append("тип підпису: " + signer.IsKeyInDevice + ", ");
                sb.Append("тип носія особистого ключа: " + signer.DongleType + "\n\n");
            }

            richTextBox.Text = sb.ToString();
            ApplyFormattingToRichTextBox(richTextBox, signers);
        }

        /// <summary>
        /// First maps the raw integer SignState onto the enum: 0 to TitlePerson, 1 to
        /// ChiefAccountant, 2 to GroupSign, 3 to Employee, and any other value to ERROR. It then
        /// returns a label for that value. ERROR falls back to the signer's own Title.
        /// </summary>
        private static string GetCertificateType(OpSigner signer)
        {
            switch ((int)signer.SignState)
            {
                case 0:
                    signer.SignState = DocSignState.TitlePerson;
                    break; // Директор
                case 1:
                    signer.SignState = DocSignState.ChiefAccountant;
                    break; // Бухгалтер
                case 2:
                    signer.SignState = DocSignState.GroupSign;
                    break; // Печатка
                case 3:
                    signer.SignState = DocSignState.Employee;
                    break; // Співробітник
                default:
                    signer.SignState = DocSignState.ERROR;
                    break;
            }

            switch (signer.SignState)
            {
                case DocSignState.TitlePerson:
                    return "Директор";
                case DocSignState.ChiefAccountant:
                    return "Бухгалтер";
                case DocSignState.GroupSign:
                    return "Печатка";
                case DocSignState.Employee:
                    return "Співробітник";
                case DocSignState.ERROR:
                    return NormalizeTitle(signer.Title);
                default:
                    return "Невідомий тип";
            }
        }
        /// <summary>
        /// Upper-cases the first character when it is a lower-case letter, so "директор" becomes
        /// "Директор". Null or empty titles give the unknown-type text, and other titles are
        /// returned unchanged.
        /// </summary>
        private static string NormalizeTitle(string title)
        {
            if (string.IsNullOrEmpty(title))
                return "Невідомий тип";

            char firstChar = title[0];

            if (char.IsLetter(firstChar) && char.IsLower(firstChar))
            {
                return char.ToUpper(firstChar) + title.Substring(1);
            }

            return title;
        }
        /// <summary>
        /// Makes each block's "type: " prefix bold, walking the signers in the same reverse order
        /// FillDocSignersTab used. After bolding, it jumps to the position just after the next
        /// "\n\n". For example, a first block "Печатка: ..." bolds 9 characters from position 0,
        /// then moves to the start of the second block.
        /// </summary>
        private static void ApplyFormattingToRichTextBox(RichTextBox richTextBox, List<(OpSigner, DateTime, DateTime)> signers)
        {
            int currentPosition = 0;

            for (int i = signers.Count - 1; i >= 0; i--)
            {
                // Длина текста для выделения (тип сертификата + ": ")
                int lengthToBold = GetCertificateType(signers[i].Item1).Length + 2;

                // Выделение жирным текста типа сертификата
                richTextBox.Select(currentPosition, lengthToBold);
                richTextBox.SelectionFont = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);

                // Переход к следующей позиции (следующий блок текста)
                int nextSignStartPosition = richTextBox.Text.IndexOf("\n\n", currentPosition, StringComparison.Ordinal) + 2;

                // Если текущая позиция не найдена, то выходим
                if (nextSignStartPosition <= 1)
                    break;

                currentPosition = nextSignStartPosition;
            }

            // Сбрасываем выделение
            richTextBox.Select(0, 0);
        }
    }

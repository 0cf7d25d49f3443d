/*
 * Shows one document either through a rich-text adapter placed on an Infragistics panel or through
 * a UCDocEdit2 form view, choosing by whether the document's template is a ZRTFTemplateImplData.
 * SetDocument switches between the two and disposes whichever view was there before, so only one
 * of them is live after the call. Each time the adapter is set up or saved, HighlightError groups
 * the document's error entries by field name and hands them to the adapter to underline. The
 * Readonly flag is stored and pushed to the adapter whenever it changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using MELVILIA.Report.Document;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using EvreTix.Doc;
using EvreTix.RTFDoc.RTFView.ControlAdapter;
using ZvitClientInterface;
using DocOpenMode = EvreTix.DocOpenMode;

namespace EvreTix.RTFDoc.RTFView.BankDoc
{
    public class UCBankAppendixView : UserControl
    {
        private UCDocEdit2 _DocumentView;
        private TxTextControlAdapter _TxTextControl;
        /// <summary>
        /// Combined with the document's own flags in SetDocument; changing it afterwards reaches
        /// only the adapter, not a UCDocEdit2 view.
        /// </summary>
        private bool _readonly;

        /// <summary>
        /// Каким бы не был статус документа контрол будет отображаться в режиме <шРокЩзщдщ>
        /// </summary>
        public bool Readonly
        {
            get { return _readonly;}
            set
            {
                _readonly = value;
                if (_TxTextControl != null)
                    _TxTextControl.SetReadOnly(_readonly);
            }
        }

        public ZDocumentImplData Document { get; private set; }

        public UCBankAppendixView(ZDocumentImplData docImplData)
        {
            InitializeComponent();
            SetDocument(docImplData);
        }

        public UCBankAppendixView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Document is assigned before the branch because HighlightError reads Document.ErrorInfo;
        /// the method may be called again to replace the shown document.
        /// </summary>
        public void SetDocument(ZDocumentImplData docImplData)
        {
            Document = docImplData;
            if (docImplData.FTmpl is ZRTFTemplateImplData)
            {
                if (_DocumentView != null)
                {
                    _DocumentView.Hide();
                    _DocumentView.Dispose();
                    _DocumentView = null;
                }
                _TxTextControl = new TxTextControlAdapter(docImplData, ultraPanel, ObjHelper.GetUser.GetAccessToTmplDogForUser(Client.Globals.UserID), null, null, SubSystems.TaxPayment)
                {
                    ModernView = true
                };
                // Editable only when this control and the document are both not read-only and the
                // state is Edit or FillEdit; for example, a document in any other state opens
                // read-only even with both flags false.
                _TxTextControl.SetReadOnly(Readonly || docImplData.ReadOnly || !(((docImplData.FDocState == DocState.Edit) || (docImplData.FDocState == DocState.FillEdit))));
                _TxTextControl.Visible(true);
                HighlightError();
                ultraPanel.Show();
                ultraPanel.BringToFront();
            }
            else
            {
                _DocumentView = new UCDocEdit2(docImplData, 0, false, new DocEditParams(), null, SubSystems.BankingDoc, DocOpenMode.Edit)
                {
                    Parent = panel,
                    Dock = DockStyle.Fill
                };
                _DocumentView.Show();
                _DocumentView.BringToFront();
                // Runs before the adapter is disposed below, so an adapter left from an earlier
                // rich-text document is saved first; with no adapter it does nothing.
                SaveDocument();
                
                if (_TxTextControl != null)
                {
                    _TxTextControl.Dispose();
                    _TxTextControl = null;
                }
                ultraPanel.Hide();
            }
        }

        /// <summary>
        /// Acts only on the adapter; a UCDocEdit2 view is not saved through this method.
        /// </summary>
        public void SaveDocument()
        {
            if (_TxTextControl != null)
            {
                _TxTextControl.Save();
                HighlightError();
            }
        }

        private void HighlightError()
        {
            if (_TxTextControl == null)
                return;

            var highlightedControlIndex = new Dictionary<string, List<int>>();
            if (Document.ErrorInfo != null)
            {
                foreach (ErorrInfoImpl erorrInfo in Document.ErrorInfo)
                {
                    if (String.IsNullOrEmpty(erorrInfo.filedName)) continue;
                    int docLine = erorrInfo.line.HasValue ? (int) erorrInfo.line : 0;
                    if (highlightedControlIndex.ContainsKey(erorrInfo.filedName))
                    {
                        highlightedControlIndex[erorrInfo.filedName].Add(docLine);
                    }
                    else
                    {
                        highlightedControlIndex[erorrInfo.filedName] = new List<int> { docLine };
                    }

                }
            }
            _TxTextControl.HighlightUnderlineControl(highlightedControlIndex);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.ultraPanel = new Infragistics.Win.Misc.UltraPanel();
            this.panel.SuspendLayout();
            this.ultraPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.ultraPanel);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(5, 5);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(1083, 764);
            this.panel.TabIndex = 0;
            // 
            // ultraPanel
            // 
            this.ultraPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel.Name = "ultraPanel";
            this.ultraPanel.Size = new System.Drawing.Size(1083, 764);
            this.ultraPanel.TabIndex = 0;
            // 
            // UCBankAppendixView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UCBankAppendixView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(1093, 774);
            this.panel.ResumeLayout(false);
            this.ultraPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Docked container for UCDocEdit2 views; it also holds ultraPanel.
        /// </summary>
        private Panel panel;
        /// <summary>
        /// Host for the rich-text adapter; shown and brought to front for rich-text templates,
        /// hidden otherwise.
        /// </summary>
        private UltraPanel ultraPanel;
    }
}

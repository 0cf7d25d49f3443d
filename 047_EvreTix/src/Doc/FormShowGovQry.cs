/*
 * Hosts an editor for one document inside this form and saves it to the repository. The
 * constructor stores the document data, shows or hides the Save button depending on ReadOnly, and
 * swaps toolbar icons using _customRes. On Load, an editor control is built, filled into pnlView
 * and kept as _DocEdit; the print, save and closing handlers all go through it, so they depend on
 * Load having run. Saving posts the editor's data, stores a CRC32 checksum of the document in
 * FCtrlSum and writes the document. On closing, a fresh checksum is compared with FCtrlSum to
 * decide whether to ask about unsaved changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.Doc
{
    public partial class FormShowGovQry : FormZBase
    {
        private IUCDocEdit _DocEdit;
        private ZDocumentImplData _DocData;

        public FormShowGovQry(ZDocumentImplData docData) : this(docData, null)
        {
        }

        /// <summary>
        /// A null or empty customCaption keeps the caption applied from resources.
        /// </summary>
        public FormShowGovQry(ZDocumentImplData docData, string customCaption)
        {
            _DocData = docData;
            // Must come before the toolbar lookups below, because it creates ultraToolbarsManager1
            // and its toolbars.
            InitializeComponent();

            // Встановлюємо заголовок форми якщо передано customCaption
            if (!string.IsNullOrEmpty(customCaption))
            {
                this.Text = customCaption;
            }

            // Toolbars[1] is the second toolbar, tbTools, which holds the Save button; SharedProps
            // applies to every instance of that tool key.
            if (_DocData.ReadOnly)
            {
                ultraToolbarsManager1.Toolbars[1].Tools["Save"].SharedProps.Visible = false;
            }
            else
            {
                ultraToolbarsManager1.Toolbars[1].Tools["Save"].SharedProps.Visible = true;
            }

            // добавляем свои иконки для пунктов меню
            MenuUtils.ChangeImagesForToolBar(ultraToolbarsManager1, _customRes, false);
        }

        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Tool keys are the ones set in the designer: exit, print and Save.
            switch (e.Tool.Key)
            {
                case "exit":
                    Close();
                    break;
                case "print":
                    _DocEdit.PrintDocument();
                    break;
                case "Save"://Записуємо зміни назад в ObjHelper
                    if (_DocData != null)
                    {
                        // Posting first makes the checksum cover values still pending in the
                        // editor.
                        _DocEdit.DocOperationInterface.PostDocumentData();
                        long sum = ZvitInterface.Utl.CRC32VD.ComputeDocumentCheckSum(_DocData.GetDocumentInstance());
                        // This checksum becomes the baseline the closing handler compares against
                        // to detect later edits.
                        _DocData.FCtrlSum = sum;
                        _DocData.SaveDocument(ObjHelper.GetReps);
                    }
                    break;
            }
        }

        private void FormShowGovQry_Load(object sender, EventArgs e)
        {
            UserControl uc;
            // ModernView selects the newer editor; both receive the document data and the panel's
            // current width.
            if (Client.Globals.ModernView)
            {
                uc = new UCDocEdit2(_DocData, this.pnlView.ClientRectangle.Width, false);
            }
            else
            {
                uc = new UCDocEdit(_DocData, this.pnlView.ClientRectangle.Width, false);
            }
            // _DocEdit is assigned only here.
            _DocEdit = uc as IUCDocEdit;

            uc.Top = 0;
            uc.Left = 0;
            uc.Size = this.pnlView.ClientSize;
            uc.Parent = this.pnlView;
            uc.Dock = DockStyle.Fill;

            _DocEdit.SetFocus();
            uc.Show();
        }

        private void FormShowGovQry_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_DocData.ReadOnly)
            {
                if (_DocData != null)
                {
                    _DocEdit.DocOperationInterface.PostDocumentData();
                    // Posting again makes edits still held in the editor count in the comparison.
                    Int64 sumNow = ZvitInterface.Utl.CRC32VD.ComputeDocumentCheckSum(_DocData.GetDocumentInstance());

                    // A null FCtrlSum means no checksum was ever recorded, so it counts as
                    // changed. If Save stored 123 and the user edits further, sumNow may be 456
                    // and the prompt appears; if sumNow is still 123, the form closes silently.
                    if (_DocData.FCtrlSum == null || sumNow != (decimal)_DocData.FCtrlSum)
                    {
                        var dr = ZvitClientInterface.MsgBox.Show(string.Format(ZvitInterface.Doc.DocEdit.SaveDocStr, _DocData.FDocumentName), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (dr == DialogResult.Yes)
                        {
                            // Yes records the new baseline, saves, then closes the document in the
                            // repository by its card code.
                            _DocData.FCtrlSum = sumNow;
                            _DocData.SaveDocument(ObjHelper.GetReps);
                            long id = _DocData.FCardCode;
                            ObjHelper.GetReps.CloseDocument(id);
                        }
                        else if (dr == DialogResult.Cancel)
                        {
                            // Cancel keeps the form open.
                            e.Cancel = true;
                        }
                        else if (dr == DialogResult.No)
                        {
                            // если получили отменяем то ничего не переписываем если старый
                            if (_DocData.FCtrlSum == null)
                            {
                                // проверяем старый или все же редактировался
                                long id = _DocData.FCardCode;
                                // When No is chosen and no checksum was ever recorded, the
                                // document is closed and deleted, and the form reports
                                // DialogResult.No to its caller. If a checksum exists, No simply
                                // closes without saving.
                                ObjHelper.GetReps.CloseDocument(id);
                                ObjHelper.GetReps.DeleteDocument(id);
                                DialogResult = DialogResult.No;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps tool keys to the image names passed to MenuUtils.ChangeImagesForToolBar; it is
        /// static, so every instance shares it.
        /// </summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>
                                                                   {
                                                                       {"Save", "save"},
                                                      {"print", "print"}

                                                                   };
    }
}

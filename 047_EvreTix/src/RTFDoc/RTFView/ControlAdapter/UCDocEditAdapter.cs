/*
 * Wraps a UCDocEdit editor so the document navigator can drive it through IRTFDocNavVisualControl.
 * The adapter builds the editor docked in the panel, then shows and hides it through Visible. Most
 * calls pass straight through to the editor's DocOperationInterface. The adapter also owns the
 * document data and disposes it together with the editor. ToSigningReestr is the one involved
 * path: it can first reset the document's signing state, then it registers the document and its
 * packet forms for signing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitInterface;
using Infragistics.Win.Misc;
using ZvitShared.Helpers;
using MELVILIA.Document;

namespace EvreTix.RTFDoc.RTFView.ControlAdapter
{
    class UcDocEditAdapter : IRTFDocNavVisualControl 
    {
        /// <summary>
        /// Public and mutable. Dispose sets it to null, and after that only SetFocus and
        /// IsNotationModified check for null.
        /// </summary>
        public UCDocEdit DocEdit;

        #region IRTFDocNavVisualControl Properties

        public bool ErrorListModified { get; set; }

        public bool NonVisual { get; set; }

        #endregion IRTFDocNavVisualControl Properties

        #region IRTFDocNavVisualControl Implementation

        public VisualDocument VisualDoc {
            get { return DocEdit.VisualDoc; }
        }

        public long CardCode {
            get { return DocEdit.Doc.FCardCode; }
        }

        public bool ExistDocReport {
            get { return false; }
        }
        
        public ZDocumentImplData DocImplData {
            get { return DocEdit.Doc; }
        }

        #endregion IRTFDocNavVisualControl Implementation

        #region IRTFDocNavVisualControl Implementation

        public string NameDocument
        {
            get { return DocEdit.Caption; }
        }

        #endregion
        
        /// <summary>
        /// With a null panel the editor gets no parent. The editor is shown, then hidden, then
        /// moved to the front of its parent's z-order. It stays docked on top but invisible until
        /// Visible(true) is called.
        /// </summary>
        public UcDocEditAdapter(ZDocumentImplData doc, int width, UltraPanel uPanel)
        {
            DocEdit = new UCDocEdit(doc, width, false, SubSystems.DocFlowAll)
            {
                Parent = uPanel == null ? null : uPanel.ClientArea,
                Dock = DockStyle.Fill
            };
            DocEdit.Show();
            DocEdit.Visible = false;
            DocEdit.BringToFront();
        }

        /// <summary>
        /// Focus is moved into the editor only when it becomes visible; hiding it leaves focus
        /// alone.
        /// </summary>
        public void Visible(bool b)
        {
            DocEdit.Visible = b;
            
            if (b)
            {
                DocEdit.SetFocus();
            }
        }
        
        public Boolean IsVisible()
        {
            return DocEdit.Visible;
        }
        
        public void Save()
        {
            DocEdit.DocOperationInterface.SaveDocument(true);
        }

        /// <summary>
        /// The refresh_sysfld menu item is touched only while the editor is visible. When visible,
        /// the item is shown and is enabled only when the document is not read-only.
        /// </summary>
        public void UpdateMenu()
        {
            if (DocEdit.Visible)
            {
                RTFDocMenus.UpdateMenuStatusVisible(true, "refresh_sysfld");
                RTFDocMenus.UpdateMenuStatusEnabled(!IsReadOnly(), "refresh_sysfld");                
            }
        }

        #region IDisposable Members
        
        /// <summary>
        /// The document data is disposed before the editor that holds it. DocEdit is then nulled,
        /// so a second Dispose call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (DocEdit != null)
            {
                if (DocEdit.Doc != null)
                {
                    DocEdit.Doc.Dispose();
                }
                DocEdit.Dispose();
                DocEdit = null;
            }
        }
        #endregion

        public void SetReadOnly(bool b)
        {
            DocEdit.DocOperationInterface.ReadOnly = b;
        }

        public void SetCurrentEvent(ZvitInterface.LogEnum logEnum)
        {
            
        }

        public bool IsReadOnly()
        {
            return DocEdit.DocOperationInterface.ReadOnly;
        }

        public bool IsNew()
        {
            return DocEdit.IsFirstTimeOpen;
        }

        public bool IsModified()
        {
            return DocEdit.DocumentChanged;
        }

        /// <summary>
        /// The current notation is compared with the NOTATION column of the card data, and a
        /// database-null column is passed as null. Before that comparison, a missing editor or
        /// document gives false.
        /// </summary>
        public bool IsNotationModified()
        {
            if (DocEdit == null || DocEdit.Doc == null) return false;

            return !DocEdit.Doc.Notation.CompareEmptyAndNullTheSame(DocEdit.Doc.FCardData.IsNOTATIONNull() ? null : DocEdit.Doc.FCardData.NOTATION);
        }

        public bool IsLinksModified()
        {
            return false;
        }

        public bool IsRdCardModified()
        {
            return false;
        }
        
        /// <summary>
        /// Actions not listed here are ignored. The method returns true for every action, handled
        /// or not.
        /// </summary>
        public bool ExecuteAction(ExecAction execAction, Infragistics.Win.UltraWinToolbars.ToolBase toolBase)
        {
            switch (execAction)
            {
                case ExecAction.PrintDoc: // вывод печатного документа на печать
                    DocEdit.DocOperationInterface.PrintDocument();
                    break;
                case ExecAction.RefreshSysFields: // перегенерация системных полей
                    DocEdit.DocOperationInterface.RefreshSysFields(true);
                    break;
                case ExecAction.CalcDoc: // перерасчет документа
                    DocEdit.DocOperationInterface.CalcDocument();
                    break;
                case ExecAction.AddRec: // добавление строки в динамическую таблицу
                    DocEdit.AddTableRow();
                    break;
                case ExecAction.DeleteRec: // удаление строки из динамической таблицы
                    DocEdit.DeleteTableRow();
                    break;
            }
            return true;
        }

        /// <summary>
        /// When ovveride is true, the signing-registry entry for the current sign code is deleted
        /// first. All sign journal entries for the card are deleted whatever the outcome of that
        /// first deletion. Status, send status and sign data are reset only if the registry
        /// deletion reported success.
        /// </summary>
        public ZvitData.RepDS.DOCSIGNRow ToSigningReestr(bool ovveride, out bool addedToSignRst, bool reAssignID, bool isFirstSignatureToCounterpart = false)
        {
            addedToSignRst = false;
            if (ovveride)
            {
                bool deleteSuccessfully = ObjHelper.GetReps.DeleteFromDocSigningReestr(Convert.ToInt64(DocEdit.Doc.FDocSignData.CODE), null);
                ObjHelper.GetReps.DeleteFromCardJournalAllSign(CardCode);
                
                if (deleteSuccessfully)
                {
                    ObjHelper.GetReps.SaveDocStatus(CardCode, (int)DocStatus.DS_ACTIVE);
                    ObjHelper.GetReps.SaveDocSTT(CardCode, (int)DocSendStt.DSST_NONE);
                    DocEdit.Doc.FDocSendStt = DocSendStt.DSST_NONE;
                    DocEdit.Doc.FStatus = DocStatus.DS_ACTIVE;
                    DocEdit.Doc.FDocSignData = null;
                }
            }
            // The current card and its packet forms are passed together. Only a successful
            // registration switches the send status to signing, both in memory and through
            // SaveDocSTT.
            var cardCodes = GetPacketDocsWithCurrent();
            if (DocEdit.SetDocToSignReestr(cardCodes))
            {
                DocEdit.Doc.FDocSendStt = DocSendStt.DSST_SIGNING;
                ObjHelper.GetReps.SaveDocSTT(CardCode, (int)DocSendStt.DSST_SIGNING);
                addedToSignRst = true;
            }
            // The result is whatever sign data the document holds after the steps above, so the
            // caller reads the outcome from addedToSignRst.
            return DocEdit.Doc.FDocSignData;
        }

        /// <summary>
        /// The current card always comes first, followed by any packet-form cards. For example,
        /// card 100 with packet forms 101 and 102 gives [100, 101, 102], and a null lookup result
        /// gives just [100].
        /// </summary>
        private List<long> GetPacketDocsWithCurrent()
        {
            var cardCodes = new List<long>();
            long cardCode = DocEdit.Doc.FCardCode;
            cardCodes.Add(cardCode);
            var cardCodesPf = ObjHelper.GetReps.GetCardcodesPacketFormWithoutCurrent(cardCode);
            if (cardCodesPf != null) cardCodes.AddRange(cardCodesPf);
            return cardCodes;
        }
        
        /// <summary>
        /// A blocked document is left in place with no error raised.
        /// </summary>
        public void Delete()
        {
            if (!DocEdit.Doc.IsBlocked)
            {
                ObjHelper.GetReps.DeleteDocument(DocEdit.Doc.FCardCode);
            }
        }

        public void SetFilter(string navFilter)
        {
            
        }

        public string SaveMsg
        {
            get { return null; }
        }

        public void SelectEvent(ZvitInterface.RTFDoc.EventType eventType, long eventCode)
        {
            
        }

        public void SetFocus()
        {
            if (DocEdit != null)
            {
                DocEdit.SetFocus();
            }
        }

        #region IRTFDocNavVisualControl Members
        
        /// <summary>
        /// Both reading and setting this property throw NotSupportedException, so callers must not
        /// touch it for this adapter.
        /// </summary>
        public bool ModernView
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public void BeforeClose()
        {
        }

        public void AppendixChanged(IList<RtfAppendixe> appendixItems)
        {
        }

        public void SetRefreshDelegate(Action callBack)
        {
        }

        public void SetContextMenuDelegate(Action callBack)
        {
        }
        #endregion
    }
}

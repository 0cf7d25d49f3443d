/*
 * Wraps a UCOpPlanning control, which edits a document's operations, so the document navigator can
 * drive it through IRTFDocNavVisualControl. The constructor subscribes to the control's selection
 * changes and registers the control as a global event listener on the main window. Dispose undoes
 * both before disposing the control and the document data this adapter owns. Selection changes
 * switch the record menu items on and off. Save writes an operations event only when there were
 * changes and RTFDocMain.IsDog confirms the document.
 */
using System;
using System.Collections.Generic;
using ZvitInterface;
using Infragistics.Win.Misc;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using ZvitShared.Helpers;

namespace EvreTix.RTFDoc.RTFView.ControlAdapter
{
    public class UCOpPlanningAdapter : IRTFDocNavVisualControl 
    {
        /// <summary>
        /// Owned by this adapter and disposed in Dispose, so callers must not use the document data
        /// after disposing the adapter.
        /// </summary>
        private ZDocumentImplData _DocImplData;
        private UCOpPlanning _UCOpPlanning;

        #region IRTFDocNavVisualControl Properties

        public bool ErrorListModified { get; set; }
        public bool NonVisual { get; set; }

        #endregion IRTFDocNavVisualControl Properties

        #region IRTFDocNavVisualControl Implementation

        public long CardCode
        {
            get { return _DocImplData.FCardCode; }
        }
        
        public bool ExistDocReport
        {
            get { return false; }
        }

        public ZDocumentImplData DocImplData
        {
            get { return _DocImplData; }
        }

        #endregion IRTFDocNavVisualControl Implementation

        #region IRTFDocNavVisualControl Implementation

        public string NameDocument
        {
            get { return "Розрахунки"; }
        }

        #endregion

        #region UCOpPlanningAdapter(ZDocumentImplData rtfReport, UltraPanel uPanel)

        /// <summary>
        /// The control is attached to the panel itself, not to its ClientArea. It is created hidden
        /// and brought to the front, so Visible(true) only has to flip visibility. The global
        /// listener registered here must be removed in Dispose, or the main window keeps a
        /// reference to a disposed control.
        /// </summary>
        public UCOpPlanningAdapter(ZDocumentImplData rtfReport, UltraPanel uPanel)
        {
            _DocImplData = rtfReport;

            _UCOpPlanning = new UCOpPlanning(_DocImplData, PlanningMode.EditMode);
            _UCOpPlanning.Dock = DockStyle.Fill;
            _UCOpPlanning.Parent = uPanel;
            _UCOpPlanning.Show();
            _UCOpPlanning.Visible = false;
            _UCOpPlanning.BringToFront();
            _UCOpPlanning.SelectedOperationChanged += _UCOpPlanning_SelectedOperationChanged;

            ZvitClientInterface.Client.Globals.MainWindow.AddGlobalEventListener(_UCOpPlanning);
        }

        #endregion UCOpPlanningAdapter(ZDocumentImplData rtfReport, UltraPanel uPanel)

        /// <summary>
        /// In read-only mode, all five record items are disabled and their visibility is left as it
        /// was. Otherwise link_primary_doc and set_pctop_ex are shown, and each item is enabled
        /// according to the matching flag in the event arguments.
        /// </summary>
        void _UCOpPlanning_SelectedOperationChanged(object sender, SelectedOperationEventArgs args)
        {
            if (IsReadOnly())
            {
                RTFDocMenus.UpdateMenuStatusEnabled(false, "add_rec", "edit_rec", "del_rec", "link_primary_doc", "set_pctop_ex");

            }
            else
            {
                RTFDocMenus.UpdateMenuStatusVisible(true, "link_primary_doc", "set_pctop_ex");
                RTFDocMenus.UpdateMenuStatusEnabled(args.EnableAddRow, "add_rec");
                RTFDocMenus.UpdateMenuStatusEnabled(args.EnableDeleteRow, "del_rec");
                RTFDocMenus.UpdateMenuStatusEnabled(args.EnableEditRow, "edit_rec");
                RTFDocMenus.UpdateMenuStatusEnabled(args.EnableCreatePrimaryDoc, "link_primary_doc");
                RTFDocMenus.UpdateMenuStatusEnabled(args.EnableSetExecuted, "set_pctop_ex");
            }
        }

        #region NavVisualControl Methods

        /// <summary>
        /// On becoming visible, the control takes focus and is raised again, so it ends up above
        /// any sibling shown in the meantime.
        /// </summary>
        public void Visible(bool b)
        {
            _UCOpPlanning.Visible = b;
            
            if (b)
            {
                _UCOpPlanning.Focus();
                _UCOpPlanning.BringToFront();
            }
        }
        
        public Boolean IsVisible()
        {
            return _UCOpPlanning.Visible;
        }

        /// <summary>
        /// The modified flag is read before the control saves, so the event decision reflects the
        /// state from before the save. The operations event is created only for a modified document
        /// where IsDog returns true; a null or false result skips it. The user id is cast to int
        /// for CreateOpEvents.
        /// </summary>
        public void Save()
        {
            bool modified = IsModified();
            _UCOpPlanning.Save();
            if (modified)
            {
                bool? isDog = RTFDocMain.IsDog(_DocImplData);
                if (isDog.HasValue && isDog.Value)
                {
                    string msg = "Модифіковано операції по договору";
                    ZvitInterface.ObjHelper.GetRtfDoc.CreateOpEvents((int)ZvitClientInterface.Client.Globals.UserID, msg, this._DocImplData.FCardCode);
                }
            }
        }

        public void Delete()
        {
            _UCOpPlanning.DeleteNewOpData();
        }

        public void UpdateMenu()
        {
        }

        #endregion NavVisualControl Methods

        #region IDisposable Members

        /// <summary>
        /// The global listener is removed and the handler detached before the control is disposed,
        /// and then the owned document data is disposed. Both fields are nulled, so a repeated call
        /// skips each step.
        /// </summary>
        public void Dispose()
        {
            if (_UCOpPlanning != null)
            {
                ZvitClientInterface.Client.Globals.MainWindow.RemoveGlobalEventListener(_UCOpPlanning);
                _UCOpPlanning.SelectedOperationChanged -= _UCOpPlanning_SelectedOperationChanged;
                _UCOpPlanning.Dispose();
                _UCOpPlanning = null;
            }
            if (_DocImplData != null)
            {
                _DocImplData.Dispose();
                _DocImplData = null;
            }
        }

        #endregion

        public void SetCurrentEvent(ZvitInterface.LogEnum logEnum)
        {
            
        }

        /// <summary>
        /// Read-only is derived from the control's current mode, not stored separately in the
        /// adapter.
        /// </summary>
        public bool IsReadOnly()
        {
            return _UCOpPlanning.UCMode == PlanningMode.ReadOnlyMode;
        }

        public void SetReadOnly(bool b)
        {
            b = _DocImplData.FDocSendStt == DocSendStt.DSST_FOR_CLOSING ||
                _DocImplData.FDocSendStt == DocSendStt.DSST_FOR_BRANCH_CHECK ||
                _DocImplData.FDocSendStt == DocSendStt.DSST_MAIN_CONFIRMED ||
                _DocImplData.FDocSendStt == DocSendStt.DSST_CLOSED;
            PlanningMode mode;
            if (b)
            {
                mode = PlanningMode.ReadOnlyMode;
            }
            else
            {
                mode = PlanningMode.EditMode;
            }
            _UCOpPlanning.SetMode(mode);
        }

        public bool IsModified()
        {
            return _UCOpPlanning.Modified;
        }

        public bool IsNotationModified()
        {
            return !_DocImplData.Notation.CompareEmptyAndNullTheSame(_DocImplData.FCardData.IsNOTATIONNull() ? null : _DocImplData.FCardData.NOTATION);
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
        /// A document counts as new here when the control reports operations not yet saved.
        /// </summary>
        public bool IsNew()
        {
            return _UCOpPlanning.HasNewOpers;
        }
        
        /// <summary>
        /// Never registers anything for signing: addedToSignRst stays false, and the document's
        /// existing sign data is returned unchanged.
        /// </summary>
        public ZvitData.RepDS.DOCSIGNRow ToSigningReestr(bool ovveride, out bool addedToSignRst, bool reAssignID, bool isFirstSignatureToCounterpart = false) //только для UCDocEdit
        {
            addedToSignRst = false;
            return _DocImplData.FDocSignData;
        }
        
        /// <summary>
        /// Five actions map onto control commands, and any other action is ignored. True is
        /// returned in every case.
        /// </summary>
        public bool ExecuteAction(ExecAction execAction, ToolBase toolBase)
        {
            if (execAction == ExecAction.AddRec)
            {
                _UCOpPlanning.AddRec();
            }
            else if (execAction == ExecAction.EditRec)
            {
                _UCOpPlanning.EditRec();
            }
            else if (execAction == ExecAction.DeleteRec)
            {
                _UCOpPlanning.DeleteRec();
            }
            else if (execAction == ExecAction.CrtPrimaryDoc)
            {
                _UCOpPlanning.CrtNewLinkToPrimaryDoc();
            }
            else if (execAction == ExecAction.SetOpExecuted)
            {
                _UCOpPlanning.SetOpExecuted();
            }
            return true;
        }

        public void SetFilter(string navFilter)
        {
            _UCOpPlanning.SetFilter(navFilter);
        }

        public string SaveMsg
        {
            get { return "Зберегти розрахунки?"; }
        }

        /// <summary>
        /// Only the code is used; the event type is ignored, so any event code is treated as an
        /// operation to select.
        /// </summary>
        public void SelectEvent(ZvitInterface.RTFDoc.EventType eventType, long eventCode)
        {
            _UCOpPlanning.SelectOperation(eventCode);
        }
        
        public void SetFocus()
        {
        }

        #region IRTFDocNavVisualControl Members
        
        /// <summary>
        /// Both reading and setting this property throw NotSupportedException.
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

        public void SetRefreshDelegate(System.Action callBack)
        {
        }

        public void SetContextMenuDelegate(System.Action callBack)
        {
        }
        #endregion
    }
}

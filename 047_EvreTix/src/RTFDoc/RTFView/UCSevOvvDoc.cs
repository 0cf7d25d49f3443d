using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using MELVILIA.DocEngine.OnScreen;

using EvreTix.RTFDoc.RTFView.EveryDoc;

using ZvitInterface;

namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>
    /// The view of an interagency correspondence (SEVOVV) document: its card (UCSevOvvDocInfo: name, purpose, sender,
    /// receiver, dates, result), its list of tasks (UCSevOvvTaskList, added and deleted from the view's menu) and the
    /// names of its appendices. Written from its caller (UCSevOvvDocAdapter): the adapter reads the document's purpose
    /// type, status and send state from it to gate its menu, and hands it the appendices. The task list is shown for the
    /// purposes below the system ones (what the adapter lets the user edit); its purpose type comes from the card's
    /// TasklistVisibility.
    /// </summary>
    public class UCSevOvvDoc : UserControl
    {
        private readonly IZoom _ZoomControl;
        private readonly UCSevOvvDocInfo _Info;
        private readonly UCSevOvvTaskList _TaskList;
        private readonly ListBox _Appendixes;
        private string _DocPurpose = "0";
        private bool _ReadOnly;
        private Action _RefreshCallBack;

        public UCSevOvvDoc(ZDocumentImplData doc, IZoom zoom)
        {
            _ZoomControl = zoom;
            _Appendixes = new ListBox { Dock = DockStyle.Bottom, Height = 80 };
            _TaskList = new UCSevOvvTaskList { Dock = DockStyle.Bottom, Height = 200, Visible = false };
            _Info = new UCSevOvvDocInfo { Dock = DockStyle.Fill };
            _Info.TasklistVisibility += Info_TasklistVisibility;
            Controls.Add(_Info);
            Controls.Add(_TaskList);
            Controls.Add(_Appendixes);
            _Info.Reload(doc);
            _TaskList.Reload(doc);
        }

        /// <summary>The document's purpose type (HBPURPDOC.PURPTYPE), "0" until the card names one.</summary>
        public string DocPurpose
        {
            get { return _DocPurpose; }
        }

        public DocStatus DocumentStatus
        {
            get { return _Info.DocumentStatus; }
        }

        public DocSendStt DocumentSendStt
        {
            get { return _Info.DocumentSendStt; }
        }

        public void UpdateZoom()
        {
            _ZoomControl.Percent = (int)(_Info.Zoom * 100);
        }

        public void EndEdit()
        {
            _Info.EndEdit();
        }

        public void SetReadonly(bool readOnly)
        {
            _ReadOnly = readOnly;
            _Info.SetReadonly();
            _TaskList.Enabled = !readOnly;
        }

        public void AddRec()
        {
            if (!_ReadOnly && _TaskList.Visible)
                _TaskList.AddRec();
        }

        public void DelRec()
        {
            if (!_ReadOnly && _TaskList.Visible)
                _TaskList.DelRec();
        }

        /// <summary>The task list's add and delete items: shown with the list, enabled while the document may be edited.</summary>
        public void UpdateMenu()
        {
            _TaskList.UpdateMenu(_TaskList.Visible, _TaskList.Visible && !_ReadOnly);
        }

        public void SetAppendixItems(IEnumerable<RtfAppendixe> appendixItems)
        {
            List<RtfAppendixe> items = appendixItems?.ToList() ?? new List<RtfAppendixe>();
            _Appendixes.Items.Clear();
            foreach (RtfAppendixe item in items)
                _Appendixes.Items.Add(item.FileName);
            _Info.SetAttCnt(items.Count);
        }

        public void SetRefreshDelegate(Action callBack)
        {
            _RefreshCallBack = callBack;
        }

        private void Info_TasklistVisibility(string purposeType)
        {
            int type;
            _DocPurpose = int.TryParse(purposeType, out type) ? purposeType : "0";
            _TaskList.Visible = int.TryParse(purposeType, out type) && type > (int)SEVOVV_PurpType.Unknown && type < (int)SEVOVV_PurpType.system;
            _RefreshCallBack?.Invoke();
        }
    }
}

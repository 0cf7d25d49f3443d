/*
 * A base user control that holds a settings list passed to its constructor, with a tab caption
 * defaulting to the runtime type name and a RefreshView that does nothing unless overridden. The
 * private parameterless constructor forces derived classes to supply a list.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using ZvitShared.AutomaticProcessing.Settings;

namespace EvreTix.CorrespondenceJournal.Monitors {
    public class UCProcMonitorBase : UserControl {
        protected List<AutoProcItemSettBase> _SettList = null;

        private UCProcMonitorBase() { }

        public UCProcMonitorBase(List<AutoProcItemSettBase> settList) {
            _SettList = settList;
        }

        public List<AutoProcItemSettBase> SettList { get { return _SettList; } }

        public virtual string TabCaption => this.GetType().Name;

        public virtual void RefreshView() { }

        protected override void Dispose(bool disposing) {
            // Only the reference is released; the list itself is left unchanged.
            _SettList = null;
            base.Dispose(disposing);
        }
    }
}

/*
 * A wizard page where the user picks how reports go to regulators: over communication channels or
 * on paper. The control is both its own provider and its own sheet. CreateSheetSink records the
 * organisation instance and the sheet before it, then returns itself. Activate swaps this page
 * into the host form, and PreviousSheet hands the form back to the stored earlier sheet.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvreTix.Org.Wizard
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public partial class UCWOWaySollafen : UserControl, ISheetSinkProvider, ISheetSink
    {
        public UCWOWaySollafen()
        {
            InitializeComponent();
        }

        ISheetSink previousSheet = null;

        ManageOrgInstance orgInstance = null;

        #region ISheetSinkProvider Members

        ISheetSink ISheetSinkProvider.CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet)
        {
            previousSheet = prev_sheet;
            orgInstance = org_instance;
            return this;
        }

        #endregion

        #region ISheetSink Members

        void ISheetSink.NextSheet()
        {
            if (orgInstance == null)
                return;
        }

        void ISheetSink.PreviousSheet()
        {
            if (previousSheet == null)
                return;
            previousSheet.Activate(this.Parent as FormSheetMain);
        }

        void ISheetSink.Activate(FormSheetMain parent_form)
        {
            // Removes the first sheet found, so the form holds one sheet at a time; UltraPanel
            // controls are skipped and stay.
            foreach (Control ctrl in parent_form.Controls)
            {
                if (ctrl is Infragistics.Win.Misc.UltraPanel)
                    continue;
                if (ctrl is ISheetSink)
                {
                    parent_form.Controls.Remove(ctrl);
                    // Stops right after the removal, since changing Controls further would break
                    // the foreach enumeration.
                    break;
                }
            }
            this.Parent = parent_form;
            this.Dock = DockStyle.Fill;
            this.Show();
        }

        ISheetSink ISheetSinkProvider.PreviousSheet
        {
            get { return previousSheet; }
        }

        #endregion

        /// <summary>
        /// Clears both references, then disposes this control, so it must not be used afterwards.
        /// </summary>
        public void ReleaseResource()
        {
            orgInstance = null;
            previousSheet = null;
            this.Dispose();
        }
    }
}

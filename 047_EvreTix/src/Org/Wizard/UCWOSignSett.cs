/*
 * Acts as one page of a multi-page wizard. CreateSheetSink stores the shared ManageOrgInstance and
 * the page to return to, loads signature settings into the embedded UCSignSettings control, and
 * returns the page itself, which the caller then shows with Activate. NextSheet checks the
 * settings and writes them back to the shared instance before building the next page. Going back
 * discards them instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZvitInterface;
using MELVILIA.Config;
using MELVILIA.Document;
using ZvitClientInterface;

namespace EvreTix.Org.Wizard
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public partial class UCWOSignSett : UserControl, ISheetSinkProvider, ISheetSink
    {
        private ISheetSink previousSheet;
        private ManageOrgInstance orgInstance;

        public UCWOSignSett()
        {
            InitializeComponent();
        }

        #region ISheetSinkProvider Members

        public ISheetSink CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet)
        {
            // Falls back to 0 when the org row, its CODE value or its parse is missing: "12345"
            // gives 12345, while "abc" or DBNull gives 0.
            long firm_code = 0;
            previousSheet = prev_sheet;
            orgInstance = org_instance;
            if(orgInstance.OrgRow != null)
            {
                object obj = orgInstance.OrgRow["CODE"];
                if(obj != null && obj != DBNull.Value && !long.TryParse(obj.ToString(), out firm_code))
                    firm_code = 0;
            }

            // Settings are fetched only while none are cached on the shared instance, so settings
            // kept from an earlier pass survive. Going back clears this cache.
            if(orgInstance.SingSett == null)
            {
                ISignSettings SignSett = MELVILIAEnvironment.GetObject<ISignSettings>();
                orgInstance.SingSett = SignSett.GetAllSettings(firm_code);
            }
            ucSignSettings.Init(firm_code, orgInstance.IsJur, orgInstance.SingSett, orgInstance.CertTable, false);

            return this;
        }

        ISheetSink ISheetSinkProvider.PreviousSheet
        {
            get { return previousSheet; }
        }

        public void ReleaseResource()
        {
            previousSheet = null;
            orgInstance = null;
            base.Dispose();
        }

        public void NextSheet()
        {
            string error = ucSignSettings.CheckError();

            // A non-empty message from the control keeps the wizard on this page.
            if(!string.IsNullOrEmpty(error))
            {
                MsgBox.Show(error, MessageBoxIcon.Warning);
                return;
            }

            orgInstance.SingSett = ucSignSettings.GetSettings();

            ISheetSinkProvider next;
            // Legal entities continue to the UCWOOrg page, and everyone else goes to UCWOSPD.
            if(orgInstance.IsJur)
                next = new EvreTix.Org.Wizard.UCWOOrg();
            else
                next = new EvreTix.Org.Wizard.UCWOSPD();

            next.CreateSheetSink(orgInstance, this).Activate(this.Parent as FormSheetMain);
        }

        void ISheetSink.PreviousSheet()
        {
            if(previousSheet == null)
                return;

            orgInstance.SingSett = null;
            previousSheet.Activate(this.Parent as FormSheetMain);
        }

        #endregion

        #region ISheetSink Members

        public void Activate(FormSheetMain parent_form)
        {
            // Only the first sheet found that is not an UltraPanel is removed, so UltraPanel
            // controls stay on the form.
            foreach(Control ctrl in parent_form.Controls)
                if(!(ctrl is Infragistics.Win.Misc.UltraPanel) && ctrl is ISheetSink)
                {
                    parent_form.Controls.Remove(ctrl);
                    break;
                }

            this.Parent = parent_form;
            this.Dock = DockStyle.Fill;
            this.BringToFront();
            parent_form.SetEnableOperation(true, true);
            this.Show();
        }

        #endregion

    }
}

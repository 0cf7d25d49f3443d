/*
 * Wizard page that lets the user tick one form package out of those returned by IOrg.GetFormParts
 * for the organisation's type. CreateSheetSink copies the available packages into a local table,
 * seeds the shared FormPackageTable with a default on the first visit, and fills the list view.
 * Activate then ticks the entries already in FormPackageTable. NextSheet writes the ticked package
 * back to the shared instance and moves on to UCWOLawBlanks2, while PreviousSheet leaves the
 * selection untouched.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ZvitInterface;
using MELVILIA.Config;
using MELVILIA.Document;

namespace EvreTix.Org.Wizard
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public partial class UCWOTypeLawBlanks : UserControl, ISheetSinkProvider, ISheetSink
    {
        private ISheetSink previousSheet;
        private ManageOrgInstance orgInstance;
    	/// <summary>
    	/// Local copy of every available package. Both filling the list and saving look codes up in
    	/// it, and ReleaseResource disposes it.
    	/// </summary>
    	private ZvitData.TmplDS.FORMPACKAGEDataTable formPRTPackage;
        private FormSheetMain parent_form;
        

        public UCWOTypeLawBlanks()
        {
            InitializeComponent();
            // Help opens topic 63 of help\Help1.chm under the application's base folder.
            hpLawBlanks.HelpNamespace = AppDomain.CurrentDomain.BaseDirectory + @"help\Help1.chm";
            hpLawBlanks.SetHelpNavigator(this, HelpNavigator.TopicId);
            hpLawBlanks.SetHelpKeyword(this, "63"); 
        }

        #region ISheetSinkProvider Members

        ISheetSink ISheetSinkProvider.CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet)
        {
            previousSheet = prev_sheet;
            orgInstance = org_instance;
        	formPRTPackage = new ZvitData.TmplDS.FORMPACKAGEDataTable();
			
			IOrg Org = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
			// Starts as Jur. IsFiz is checked last, so it wins if both flags are set.
			OrgType orgType = OrgType.Jur;
        	if(org_instance.IsJur)
        	{
        		orgType = OrgType.Jur;
        	}
        	if(org_instance.IsFiz)
        	{
        		orgType = OrgType.Fiz;
        	}
	        formPRTPackage.Merge((Org.GetFormParts(orgType)));

            // The default is chosen only on the first visit, when the shared table is still null.
            if(org_instance.FormPackageTable == null)
            {
                org_instance.FormPackageTable = new ZvitData.TmplDS.FORMPACKAGEDataTable();
                if(org_instance.OnlyBlanks)
                {
                    // In blanks-only mode the default is the package whose CODE equals the global
                    // OrgFormPackage, if such a package exists.
                    int formPackage = ZvitClientInterface.Client.Globals.OrgFormPackage;
                    ZvitData.TmplDS.FORMPACKAGERow addRow = formPRTPackage.FindByCODE(formPackage);
                    if(addRow != null)
                        orgInstance.FormPackageTable.ImportRow(addRow);
                }
                else
                {
                    // Otherwise the first row whose TBLNAME matches FORMPRT is taken. With no
                    // wildcard, the LIKE pattern matches that exact text.
                    DataRow[] rows = formPRTPackage.Select(string.Format("TBLNAME LIKE '{0}'", "FORMPRT"));
                    if(rows.Length > 0)
                        orgInstance.FormPackageTable.ImportRow(rows[0]);
                }   
            }

            uListViewFormPackage.Items.Clear();
            foreach(ZvitData.TmplDS.FORMPACKAGERow fp in formPRTPackage)
            {
                // Item keys are the CODE as integer text, the same form that
                // SetCurrentPackageFormType and SaveCurrentPackageFormType use to find items.
                Infragistics.Win.UltraWinListView.UltraListViewItem item =
                    new Infragistics.Win.UltraWinListView.UltraListViewItem(
                        Convert.ToInt32(fp.CODE).ToString());
                item.Value = fp.PRTNAME;

                uListViewFormPackage.Items.Add(item);
            }

            return this;
        }

        private void SetCurrentPackageFormType()
        {
            // Only ticks items. Codes that have no item in the list are skipped.
            foreach(ZvitData.TmplDS.FORMPACKAGERow row in orgInstance.FormPackageTable)
            {
                string code = Convert.ToInt32(row.CODE).ToString();
                Infragistics.Win.UltraWinListView.UltraListViewItem item =
                    uListViewFormPackage.Items[code];
                if(item != null)
                    item.CheckState = CheckState.Checked;
            }
        }

        private void SaveCurrentPackageFormType()
        {
            // The shared table is cleared lazily, on the first ticked item with a known code, so
            // with nothing ticked the previous selection is kept.
            bool bClearTable = false;
            foreach(Infragistics.Win.UltraWinListView.UltraListViewItem item in uListViewFormPackage.Items)
            {
                if(item.CheckState == CheckState.Checked)
                {
                    int code = Convert.ToInt32(item.Key);
                    ZvitData.TmplDS.FORMPACKAGERow addRow = formPRTPackage.FindByCODE(code);
                    if(addRow != null)
                    {
                        if(!bClearTable && orgInstance.FormPackageTable.Count > 0)
                        {
                            orgInstance.FormPackageTable.Clear();
                            bClearTable = true;
                        }
                        orgInstance.FormPackageTable.ImportRow(addRow);
                    }
                }
            }

            // Outside blanks-only mode, the first chosen code is also stored as FORMPART of the
            // first org data row.
            if(orgInstance.FormPackageTable.Count > 0 && !orgInstance.OnlyBlanks)
            {
                orgInstance.OrgDataTable[0].FORMPART = orgInstance.FormPackageTable[0].CODE;
            }
        }

        void ISheetSink.NextSheet()
        {
            // Does nothing when no instance is attached, as before CreateSheetSink or after
            // ReleaseResource.
            if(orgInstance == null)
                return;

            SaveCurrentPackageFormType();
            ISheetSinkProvider next = new EvreTix.Org.Wizard.UCWOLawBlanks2();
            next.CreateSheetSink(orgInstance, this).Activate(this.Parent as FormSheetMain);
        }

        void ISheetSink.PreviousSheet()
        {
            if(previousSheet == null)
                return;

            previousSheet.Activate(this.Parent as FormSheetMain);
        }

        void ISheetSink.Activate(FormSheetMain parent_form)
        {
            foreach(Control ctrl in parent_form.Controls)
                if(!(ctrl is Infragistics.Win.Misc.UltraPanel) && ctrl is ISheetSink)
                {
                    // The previous page is detached by clearing its Parent rather than disposed,
                    // so it can be activated again on the way back.
                    ctrl.Parent = null;
                    break;
                }
            
            this.Parent = parent_form;
            this.Dock = DockStyle.Fill;
            this.parent_form = parent_form;
            parent_form.SetEnableOperation(true, true);
            parent_form.NextButtonText = "Далі >>";
            // The suffix is added only while the label is shorter than 40 characters, so repeat
            // activations don't append it again once the label is longer.
            if(ultraLabel1.Text.Length < 40)
            {
                if(orgInstance.IsJur)
                    ultraLabel1.Text += "для юридичної особи";
                else
                    ultraLabel1.Text += "для суб'єкта підприєм. діяльності";
            }

            SetCurrentPackageFormType();
            
            this.Show();
        }

        ISheetSink ISheetSinkProvider.PreviousSheet
        {
            get { return previousSheet; }
        }

        #endregion
        
        #region ISheetSink Members

        public void ReleaseResource()
        {
            previousSheet = null;
            orgInstance = null;
            if(this.formPRTPackage != null) this.formPRTPackage.Dispose();
            this.formPRTPackage = null;
            this.parent_form = null;
            base.Dispose();
        }

        private void uListViewFormPackage_ItemCheckStateChanging(object sender,
            Infragistics.Win.UltraWinListView.ItemCheckStateChangingEventArgs e)
        {
            // Ticking one item unticks all the others, which makes the checkbox list a single
            // choice. Unticking is left alone.
            if(e.NewValue == CheckState.Checked)
            {
                foreach(Infragistics.Win.UltraWinListView.UltraListViewItem item in uListViewFormPackage.Items)
                {
                    if(item != e.Item)
                        item.CheckState = CheckState.Unchecked;
                }
            }
            
        }

        #endregion
	}
}

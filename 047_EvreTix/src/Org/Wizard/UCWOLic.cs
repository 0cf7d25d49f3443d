/*
 * A wizard page that embeds a license-info control and, when the user moves on, chooses which
 * form-package page follows for the organisation being set up. CreateSheetSink must run before
 * Activate or NextSheet, because both read the stored ManageOrgInstance. NextSheet takes the
 * licensed branch when the license control reports a Cmpl code and the demo branch otherwise, and
 * it sets Client.Globals.DemoMode only for OnlyLicAndBlanks organisations. When neither branch
 * builds a UCWOLawBlanks2 page, it falls back to UCWOTypeLawBlanks. Activate swaps this page into
 * the parent form and clears FormPackageTable, so the next NextSheet rebuilds it from the current
 * license state.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win.Misc;

using ZvitInterface;
using MELVILIA.Config;

using ZvitClientInterface;

using ZvitData;

namespace EvreTix.Org.Wizard
{
    public partial class UCWOLic : UserControl, ISheetSinkProvider, ISheetSink
    {
        /// <summary>
        /// Set by CreateSheetSink; returned by PreviousSheet and activated when the user goes back.
        /// </summary>
        private ISheetSink previousSheet = null;

        /// <summary>
        /// Stays null until CreateSheetSink runs and again after ReleaseResource; NextSheet does
        /// nothing while it is null.
        /// </summary>
        private ManageOrgInstance orgInstance = null;

        private FormSheetMain parent_form = null;
        private EvreTix.Adm.UCLicInfo _UCLicInfo;

        /// <summary>
        /// When true, NextSheet marks the wizard finished instead of showing the next page, and
        /// Activate shows the finish label on the next button.
        /// </summary>
        private bool _skipBlankWnd;

        /// <summary>
        /// The UCLicInfo is docked to fill the control and brought to front, so it covers the
        /// designer panel and label.
        /// </summary>
        public UCWOLic()
        {
            InitializeComponent();
            this.SuspendLayout();
            _UCLicInfo = new EvreTix.Adm.UCLicInfo(null, null, false);
            _UCLicInfo.Dock = DockStyle.Fill;
            _UCLicInfo.Parent = this;
            this.ResumeLayout(true);
            _UCLicInfo.BringToFront();
        }

        /// <summary>
        /// Same layout as the default constructor; it also stores the skip flag.
        /// </summary>
        public UCWOLic(bool skipBlankWnd)
        {
            InitializeComponent();
            this.SuspendLayout();
            _UCLicInfo = new EvreTix.Adm.UCLicInfo(null, null, false);
            _UCLicInfo.Dock = DockStyle.Fill;
            _UCLicInfo.Parent = this;
            this.ResumeLayout(true);
            _UCLicInfo.BringToFront();
            this._skipBlankWnd = skipBlankWnd;
        }
        #region ICreateSheetSink

        /// <summary>
        /// EDRPOU is read from the first OrgDataTable row only when the org is not OnlyBlanks. A
        /// null OrgLicKey becomes an empty key.
        /// </summary>
        public ISheetSink CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet)
        {
            this.previousSheet = prev_sheet;
            this.orgInstance = org_instance;
            if (!org_instance.OnlyBlanks)
            {
                this._UCLicInfo.Inn = ((DataRow)orgInstance.OrgDataTable[0])["EDRPOU"].ToString();
            }
            this._UCLicInfo.Key = orgInstance.OrgLicKey ?? string.Empty;
            return this;
        }

        #endregion

        #region ISheetSink Members

        public ISheetSink PreviousSheet
        {
            get { return this.previousSheet; }
        }

        /// <summary>
        /// After this call the control is disposed and must not be activated again.
        /// </summary>
        public void ReleaseResource()
        {
            this.previousSheet = null;
            this.orgInstance = null;
            this.parent_form = null;
            this.Dispose();
        }

        public void NextSheet()
        {
            if (this.orgInstance == null)
                return;

            ISheetSink nextSheet = null;

            IOrg iorg = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
            // Jur is the default. IsFiz is checked last, so it wins when both flags are set.
            ZvitInterface.OrgType orgType = OrgType.Jur;
            if (this.orgInstance.IsJur)
            {
                orgType = OrgType.Jur;
            }
            if (this.orgInstance.IsFiz)
            {
                orgType = OrgType.Fiz;
            }
            TmplDS.FORMPACKAGEDataTable tempFORMPACKAGEDataTable = new TmplDS.FORMPACKAGEDataTable();

            // A local copy of the package rows for this org type, used only for lookups by CODE.
            tempFORMPACKAGEDataTable.Merge(iorg.GetFormParts(orgType));
            // The license is queried only when no Cmpl code is known yet, before choosing the
            // licensed or demo branch.
            if (!_UCLicInfo.Cmpl.HasValue)
            {
                _UCLicInfo.UpdateInfo();
            }
            if (this._UCLicInfo.Cmpl != null)
            {
                //не демо
                if (this.orgInstance.OnlyLicAndBlanks)
                {
                    Client.Globals.DemoMode = false;
                }
                // The table is built only when null, which Activate guarantees. If the Cmpl code
                // has no matching row, the table stays empty and the fallback below applies.
                if (orgInstance.FormPackageTable == null)
                {
                    orgInstance.FormPackageTable = new TmplDS.FORMPACKAGEDataTable();
                    TmplDS.FORMPACKAGERow tempFR = tempFORMPACKAGEDataTable.FindByCODE(this._UCLicInfo.Cmpl.Value);
                    if (tempFR != null)
                        orgInstance.FormPackageTable.ImportRow(tempFR);
                }

                if (orgInstance.FormPackageTable.Count > 0)
                {
                    // The license key is saved to the org only when a matching package was found.
                    orgInstance.OrgLicKey = this._UCLicInfo.Key;
                    nextSheet = new UCWOLawBlanks2().CreateSheetSink(orgInstance, this);
                }
            }
            else
            {
                //демо
                if (this.orgInstance.OnlyLicAndBlanks)
                {
                    Client.Globals.DemoMode = true;
                }
                if (this.orgInstance.OnlyBlanks)
                {
                    //Незаполненная организация
                    if (this.orgInstance.FormPackageTable == null)
                    {
                        this.orgInstance.FormPackageTable = new TmplDS.FORMPACKAGEDataTable();
                        // In demo mode with blanks only, the package code comes from the current
                        // firm's FORMPART field; an empty value leaves the table empty.
                        object[] formpart = iorg.GetOrgFieldsByCode(Client.Globals.CurrentFirm, new string[] { "FORMPART" });
                        if (!string.IsNullOrEmpty(formpart[0].ToString()))
                        {
                            int nFormPackage = Convert.ToInt32(formpart[0].ToString());
                            TmplDS.FORMPACKAGERow tempFR = tempFORMPACKAGEDataTable.FindByCODE(nFormPackage);
                            if (tempFR != null)
                                this.orgInstance.FormPackageTable.ImportRow(tempFR);
                        }
                    }
                    if (this.orgInstance.FormPackageTable.Count > 0)
                    {
                        nextSheet = new UCWOLawBlanks2().CreateSheetSink(this.orgInstance, this);
                    }
                }
                else
                {
                    // A demo org that is not OnlyBlanks always gets an empty table, so it always
                    // reaches the fallback.
                    if (orgInstance.FormPackageTable == null)
                        orgInstance.FormPackageTable = new TmplDS.FORMPACKAGEDataTable();
                }
            }

            // Example: a demo full org has an empty table, so the code from
            // Client.Globals.OrgFormPackage is tried. UCWOTypeLawBlanks is created even if that
            // lookup also fails.
            if (nextSheet == null)
            {
                //нету подходящей версии
                if (this.orgInstance.FormPackageTable.Count == 0)
                {
                    int nVer = Client.Globals.OrgFormPackage;
                    TmplDS.FORMPACKAGERow tempFR = tempFORMPACKAGEDataTable.FindByCODE(nVer);
                    if (tempFR != null)
                        orgInstance.FormPackageTable.ImportRow(tempFR);
                }
                nextSheet = new UCWOTypeLawBlanks().CreateSheetSink(this.orgInstance, this); ;
            }

            // The next sheet has already been created, but it is not shown.
            if (_skipBlankWnd)
            {
                this.orgInstance.WizardFinished = true;
                return;
            }

            //Показать след. форму
            if (nextSheet != null)
            {
                orgInstance.FormPRTUserTable.Clear();
                nextSheet.Activate(this.Parent as FormSheetMain);
            }


        }

        /// <summary>
        /// Reactivates the stored previous sheet in the current parent; does nothing when there is
        /// none.
        /// </summary>
        void ISheetSink.PreviousSheet()
        {
            if (this.previousSheet == null)
                return;

            this.previousSheet.Activate(this.Parent as FormSheetMain);
        }

        public void Activate(FormSheetMain parent_form)
        {
            //Пробежаться по контролам и найти существующую закладку, вставленную ранее
            foreach (System.Windows.Forms.Control cntrl in parent_form.Controls)
                if (!(cntrl is UltraPanel) && cntrl is ISheetSink)
                {
                    // Only the first sheet found is detached. UltraPanel controls are skipped even
                    // though they are also checked as sheets.
                    cntrl.Parent = null;
                    break;
                }

            //Видимым становится текущий контрол
            this.Parent = parent_form;
            this.Dock = DockStyle.Fill;

            // For OnlyBlanks orgs the second argument is false.
            if (orgInstance.OnlyBlanks)
                parent_form.SetEnableOperation(true, false);
            else
                parent_form.SetEnableOperation(true, true);

            //show next button "Готово"
            if (_skipBlankWnd)
            {
                parent_form.NextButtonText = "Готово";
            }
            else
            {
                parent_form.NextButtonText = "Далі >>";
            }

            this.parent_form = parent_form as FormSheetMain;

            // The license info is refreshed each time the page is shown.
            _UCLicInfo.UpdateInfo();

            // Dropping the table forces NextSheet to rebuild it, so going back and forward
            // reflects any license change.
            if (orgInstance.FormPackageTable != null)
                orgInstance.FormPackageTable.Dispose();
            orgInstance.FormPackageTable = null;

            parent_form.SetVisibleProxyButton(true);

            this.Show();
        }

        #endregion
    }
}

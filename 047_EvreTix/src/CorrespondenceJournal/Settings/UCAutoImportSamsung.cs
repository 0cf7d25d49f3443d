/*
 * Shows the five directory paths of an automatic import setting in read-only editors and writes
 * each change straight back to that setting. DataBind loads the paths and the activation plan into
 * the controls. Each editor's button opens a folder browser. Every change of an editor's text
 * reaches ut_ValueChanged, which copies it into the matching property, so setting Text in DataBind
 * also writes the loaded values back unchanged.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using ZvitShared.Mechanics.AutomaticProcessing.Settings;

namespace EvreTix.CorrespondenceJournal.Settings
{
    public partial class UCAutoImportSamsung : UCAutoProcSettBase
    {
        public UCAutoImportSamsung(ZvitShared.AutomaticProcessing.Settings.AutoProcItemSettBase sett)
            : base(sett)
        {
            this.InitializeComponent();
        }

        public override void DataBind()
        {
            this.utMaterials.Text = GetSett<AutoImportFromSamsungSetting>().MaterialsDir;
            this.utPartners.Text = GetSett<AutoImportFromSamsungSetting>().PartnerDir;
            this.utBills.Text = GetSett<AutoImportFromSamsungSetting>().BillsDir;
            this.utInvoices.Text = GetSett<AutoImportFromSamsungSetting>().InvoicesDir;
            this.utProtocols.Text = GetSett<AutoImportFromSamsungSetting>().ProtocolsDir;

            this.RestoreActivationPlan(this.ucActivationPlacement);
        }

        private void ut_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            using (FolderBrowserDialog fb = new FolderBrowserDialog())
            {
                if (fb.ShowDialog() == DialogResult.OK)
                {
                    ((UltraTextEditor)sender).Text = fb.SelectedPath;
                    // для незаповнених каталогів встановлюємо відповідне значення
                    foreach (Control ctrl in this.Controls)
                    {
                        // The loop scans only the direct children of this control, so among the
                        // shown controls only the five path editors can match. Each assignment
                        // raises ValueChanged, which also stores the path in that editor's own
                        // property. For example, picking C:\In for materials while partners is
                        // empty fills both editors and both properties.
                        if (ctrl is UltraTextEditor utEditor && string.IsNullOrEmpty(utEditor.Text))
                            utEditor.Text = fb.SelectedPath;
                    }
                }
            }
        }

        private void ut_ValueChanged(object sender, EventArgs e)
        {
            // The cases compare the Name strings set in the designer. An editor renamed without
            // updating its case would stop its edits from reaching the setting, and an unmatched
            // name is silently ignored.
            switch (((UltraTextEditor)sender).Name)
            {
                case "utPartners":
                    GetSett<AutoImportFromSamsungSetting>().PartnerDir = this.utPartners.Text;
                    break;
                case "utMaterials":
                    GetSett<AutoImportFromSamsungSetting>().MaterialsDir = this.utMaterials.Text;
                    break;
                case "utInvoices":
                    GetSett<AutoImportFromSamsungSetting>().InvoicesDir = this.utInvoices.Text;
                    break;
                case "utBills":
                    GetSett<AutoImportFromSamsungSetting>().BillsDir = this.utBills.Text;
                    break;
                case "utProtocols":
                    GetSett<AutoImportFromSamsungSetting>().ProtocolsDir = this.utProtocols.Text;
                    break;
            }
        }
        
    }
}

/*
 * Edits the single import directory of an automatic import setting. DataBind loads the directory
 * and the activation plan, and every change of the editor's text is stored into ImportDir through
 * ut_ValueChanged.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using ZvitShared.Mechanics.AutomaticProcessing.Settings;

namespace EvreTix.CorrespondenceJournal.Settings
{
    public partial class UCAutoImportWinner : UCAutoProcSettBase
    {
        public UCAutoImportWinner(ZvitShared.AutomaticProcessing.Settings.AutoProcItemSettBase sett)
            : base(sett)
        {
            this.InitializeComponent();
        }

        public override void DataBind()
        {
            this.utImport.Text = GetSett<AutoImportFromWinnerSetting>().ImportDir;

            this.RestoreActivationPlan(this.ucActivationPlacement);
        }

        private void ut_ValueChanged(object sender, EventArgs e)
        {
            // This matches the Name set in the designer, so a renamed editor would no longer
            // update ImportDir.
            switch (((UltraTextEditor)sender).Name)
            {
                case "utImport":
                    GetSett<AutoImportFromWinnerSetting>().ImportDir = this.utImport.Text;
                    break;
            }
        }

        private void ut_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // The "add" button picks a folder. Any other key, here the " X " button keyed "clean",
            // empties the editor, and the resulting ValueChanged sets ImportDir to an empty
            // string.
            switch (e.Button.Key)
            {
                case "add":
                    {
                        using (FolderBrowserDialog fb = new FolderBrowserDialog())
                        {
                            if (fb.ShowDialog() == DialogResult.OK)
                            {
                                ((UltraTextEditor)sender).Text = fb.SelectedPath;
                                // для незаповнених каталогів встановлюємо відповідне значення
                                foreach (Control ctrl in this.Controls)
                                {
                                    // Only direct children are scanned. Any child that is a text
                                    // editor with empty text gets the picked path and stores it
                                    // through ValueChanged.
                                    if (ctrl is UltraTextEditor utEditor && string.IsNullOrEmpty(utEditor.Text))
                                        utEditor.Text = fb.SelectedPath;
                                }
                            }
                        }
                    }
                    break;
                default:
                    ((UltraTextEditor)sender).Text = string.Empty;
                    break;
            }
        }
    }
}

/*
 * Dialog for attaching a supporting document. It takes a file path picked through a PDF-filtered
 * file dialog and an appendix kind chosen from every ETtpAppendixKind value. Closing with OK is
 * blocked until the path names an existing file, so callers can read FileName and FileKind after
 * OK.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using EvreTix.Doc;
using ZvitInterface.ETtn;
using Common.UI;

namespace EvreTix.ETtn
{
    public partial class FormEttpAddApp : FormZBase
    {

        public string FileName
        {
            get
            {
                return edFName.Text;
            }
        }

        public ETtpAppendixKind FileKind
        {
            get
            {
                // Each combo item's DataValue is the enum value added in the constructor, so the
                // cast matches.
                return (ETtpAppendixKind) edKind.SelectedItem.DataValue;
            }
        }

		public FormEttpAddApp()
		{
			InitializeComponent();
            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.Uninterative)
                CustomControls.SetButtonsStyle(btCancel);
            // Items follow the enum's value order, and the first one is preselected so FileKind
            // always has a selection.
            foreach (ETtpAppendixKind kind in Enum.GetValues(typeof(ETtpAppendixKind))) {
                edKind.Items.Add(kind, ETtpAppendixName.GetName(kind));
            }
            edKind.SelectedIndex = 0;
		}

        private void edFName_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog()) {
                ofd.Multiselect = false;
                ofd.CheckFileExists = true;
                ofd.Filter = "(PDF)|*.pdf";
                if (ofd.ShowDialog(this) == DialogResult.OK) {
                    edFName.Text = ofd.FileName;
                }
            }
        }

        private void FormEttpAddApp_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Validation runs only for OK; cancelling closes without checks.
            if (this.DialogResult != DialogResult.OK) {
                return;
            }
            // An empty or missing path fails File.Exists, so the user is prompted and the form
            // stays open.
            if (!System.IO.File.Exists(FileName)) {
                MsgBox.Show("Вкажіть ім'я файлу");
                e.Cancel = true;
                return;
            }
        }
    }
}

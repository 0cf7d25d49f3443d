/*
 * Asks the user for a document name and accepts it only once it passes three checks in order: not
 * empty, not already used in the target folder for the current firm (asked of the resolved
 * ISignFile service), and free of characters invalid in file names. Callers set IdFolder before
 * showing the form and read NameDoc after an OK result.
 */
using DevExpress.XtraEditors;
using System;
using System.IO;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.Signing
{
    public partial class FmInputDoc : ZvitClientInterface.FormZBase
    {
        private string nameDoc;

        /// <summary>
        /// Folder scope for the duplicate-name check; may be null.
        /// </summary>
        public long? IdFolder;

        public string NameDoc
        {
            get { return nameDoc; }
        }

        /// <summary>
        /// Resolved from the environment provider on each access; the "as" cast yields null if the
        /// object is not an ISignFile.
        /// </summary>
        private ISignFile iSignFile
        {
            get
            {
                return (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(
                    typeof(ISignFile)) as ISignFile);
            }
        }

        public FmInputDoc()
        {
            InitializeComponent();

            if (Client.Globals.InteropMode != PrgInteropMode.Winform)
            {
                Common.UI.CustomControls.SetButtonsStyle(new SimpleButton[] { ulBtCANCEL });
            }
        }

        private void ulBtOK_Click(object sender, EventArgs e)
        {
            if (utName.Text != string.Empty)
            {
                if (iSignFile.NameDocExists(utName.Text, IdFolder, Client.Globals.CurrentFirm))
                {
                    MsgBox.Show("Найменування документа уже існує.",
                        MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                }
                else
                {
                    // Example: a unique "a:b" is rejected here at ':'.
                    foreach (char ch in Path.GetInvalidFileNameChars())
                    {
                        if (utName.Text.Contains(ch.ToString()))
                        {
                            MsgBox.Show("Ім'я документа не повинно містити наступні символи: \\ / : * ? <> |",
                                MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                        }
                    }

                    // Reached only after every check passes, so NameDoc stays null otherwise.
                    nameDoc = utName.Text;
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                MsgBox.Show("Введіть найменування документа.",
                    MessageBoxButtons.OK, MessageBoxIcon.Error); return;
            }
        }

    }
}

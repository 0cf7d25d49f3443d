/*
 * Lists the attachment file names held by the edit parameters and lets the user open one with its
 * associated program or view its signers. RefreshList fills the list from _EditParams.Files and
 * selects the first item, and selection changes turn the two toolbar buttons on or off. Both
 * actions fetch the bytes through GetFile and pass them through DocOpParser.ParseOpBlock. Opening
 * writes the parsed bytes into a shared temp folder and shell-executes them, while properties
 * turns the parsed signers into a table for FmInfoSign. The temp folder is emptied before each
 * open, except for files that cannot be deleted.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MELVILIA.Common;
using Infragistics.Win.UltraWinListView;
using ZvitClientInterface;
using EvreTix.Signing;
using ZvitInterface;
using ZvitInterface.MessageParsingData;
using ZvitShared.MessageParsing;

namespace EvreTix.Adm.Cert
{
    public partial class UCReqAttachmentsAdm : UserControl
    {
        /// <summary>
        /// Set by an as cast, so it is null when the constructor gets parameters of any other type,
        /// and RefreshList then leaves the list empty.
        /// </summary>
        CertAdmReqExtEditParams _EditParams;
        public UCReqAttachmentsAdm(Doc.DocEditParams editParams)
        {
            _EditParams = editParams as CertAdmReqExtEditParams;
            InitializeComponent();
            // Images are assigned after InitializeComponent because the buttons exist only once it
            // has run.
            tsbProps.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "properties", 36);
            tsbOpen.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "edit_item", 36);
        }
        public void RefreshList()
        {
            // Clearing first makes repeated calls rebuild the list instead of appending to it.
            lwFiles.Items.Clear();
            if (_EditParams != null && _EditParams.Files != null)
            {
                foreach (var file in _EditParams.Files)
                {
                    // The file name is both key and text; the key is what OpenFile and ShowProps
                    // later receive.
                    lwFiles.Items.Add(file, file);
                }
                if (lwFiles.Items.Count > 0)
                {
                    // Activating and selecting the first item gives the toolbar buttons a target
                    // without a click.
                    lwFiles.Items[0].Activate();
                    lwFiles.SelectedItems.Add(lwFiles.Items[0]);
                }
            }
        }

        private void lwFiles_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            // The buttons stay enabled only while at least one item is selected.
            if (e.SelectedItems != null && e.SelectedItems.Count > 0)
            {
                tsbOpen.Enabled = true;
                tsbProps.Enabled = true;
            }
            else
            {
                tsbOpen.Enabled = false;
                tsbProps.Enabled = false;
            }
        }

        private void lwFiles_ItemDoubleClick(object sender, ItemDoubleClickEventArgs e)
        {
            if (e.Item != null)
                OpenFile(e.Item.Key);
        }

        private void tsbOpen_Click(object sender, EventArgs e)
        {
            // The active item wins; otherwise only the first selected item is used, so one click
            // opens one file even with extended selection.
            if (lwFiles.ActiveItem != null)
                OpenFile(lwFiles.ActiveItem.Key);
            else if (lwFiles.SelectedItems != null && lwFiles.SelectedItems.Count > 0)
                OpenFile(lwFiles.SelectedItems[0].Key);
        }

        private void tsbProps_Click(object sender, EventArgs e)
        {
            if (lwFiles.ActiveItem != null)
                ShowProps(lwFiles.ActiveItem.Key);
            else if (lwFiles.SelectedItems != null && lwFiles.SelectedItems.Count > 0)
                ShowProps(lwFiles.SelectedItems[0].Key);
        }

        private void OpenFile(string fileName)
        {
            var data = GetFile(fileName);
            if (data == null || data.Length == 0)
                return;
            OpInfo opInfo;
            // The parser's result replaces data, so what gets saved is its output, not the raw
            // attachment bytes.
            data = DocOpParser.ParseOpBlock(data, false, out opInfo, false, false);
            // Clearing comes before naming, so earlier copies are gone and the plain name is
            // usually free.
            ClearTempDir();

            // Определяем имя файла
            string dir = GetTempDir();
            string ext = Path.GetExtension(fileName);
            string fileNameNoExt = Path.GetFileNameWithoutExtension(fileName);
            string fname;
            int i = 0;
            // For "act.pdf" this tries act.pdf, then act(1).pdf, act(2).pdf and so on until a name
            // is not on disk, which covers copies ClearTempDir could not delete.
            do
            {
                if (i == 0)
                    fname = Path.Combine(dir, fileNameNoExt) + ext;
                else
                    fname = Path.Combine(dir, fileNameNoExt + "("+i.ToString()+")") + ext;
                i++;
            } while (File.Exists(fname));
            // Сохраняем на диск
            File.WriteAllBytes(fname, data);
            // The shell opens the file with whatever program is registered for its extension.
            WinApi.ShellExecute(IntPtr.Zero, null, fname, IntPtr.Zero, IntPtr.Zero, (int)WinApi.WindowShowStyle.Show);
        }
        private void ShowProps(string fileName)
        {
            var data = GetFile(fileName);
            OpInfo opInfo;
            System.Data.DataTable table = new System.Data.DataTable();
            // Missing or empty data returns silently, whereas a file without signers shows a
            // message.
            if (data == null || data.Length == 0)
                return;
            // The return value is discarded here; the unparsed bytes go to the form and only
            // opInfo.Signers is read.
            DocOpParser.ParseOpBlock(data, false, out opInfo, false, false);
            if (opInfo.Signers.Count == 0)
            {
                MsgBox.Show("Підписи відсутні");
                return;
            }
            System.Data.DataColumn oColumn = new System.Data.DataColumn();
            oColumn.DataType = Type.GetType("System.String");
            oColumn.ColumnName = "Title";
            table.Columns.Add(oColumn);

            oColumn = new System.Data.DataColumn();
            oColumn.DataType = Type.GetType("System.String");
            oColumn.ColumnName = "DRFO";
            table.Columns.Add(oColumn);

            oColumn = new System.Data.DataColumn();
            oColumn.DataType = Type.GetType("System.String");
            oColumn.ColumnName = "Name";
            table.Columns.Add(oColumn);

            oColumn = new System.Data.DataColumn();
            // Certificates are kept as raw bytes, next to three text columns.
            oColumn.DataType = Type.GetType("System.Byte[]");
            oColumn.ColumnName = "Cert";
            table.Columns.Add(oColumn);

            foreach (var sign in opInfo.Signers)
            {
                var tableRow = table.NewRow();
                tableRow["Title"] = sign.Title;
                tableRow["DRFO"] = sign.DRFO;
                tableRow["Name"] = sign.Name;
                tableRow["Cert"] = sign.Cert;
                table.Rows.Add(tableRow);
            }
            // The dialog is owned by the main window and disposed when it closes.
            using (var frm = new FmInfoSign(table, data, _EditParams.ImpDate, null))
                frm.ShowDialog(Client.Globals.MainWindow.Win32Window);
        }
        private byte[] GetFile(string fileName)
        {
            return _EditParams.GetFile(fileName);
        }
        private string GetTempDir()
        {
            // One fixed folder under the user's temp path, shared by every instance of this
            // control.
            return Path.Combine(Path.GetTempPath(), "MivenoCReqA");
        }
        private void ClearTempDir()
        {
            try
            {
                string dir = GetTempDir();
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                string[] files = Directory.GetFiles(dir);
                if (files == null) return;
                foreach (var f in files)
                {
                    // Each delete is guarded on its own, so one locked file does not stop the
                    // others from being removed.
                    try
                    {
                        File.Delete(f);
                    }
                    catch { }
                }
            }
            catch
            {

            }
        }
    }
}

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EvreTix.Signing
{
    /// <summary>
    /// The signatures of a file (UCSignFile's and the certificate request's attachments' "properties"): one row a
    /// signer (the table's Title, DRFO and Name columns), the file's size and date, and the signer's certificate (the
    /// Cert column) saved to a file on request. The detached signatures (p7s, SIGNDATA rows) count in the caption.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class FmInfoSign : Form
    {
        private readonly DataTable _Signers;
        private readonly DataGridView _Grid;

        public FmInfoSign(DataTable signers, byte[] fileBytes, DateTime fileDate, DataTable p7s)
        {
            _Signers = signers;
            Text = "Підписи документа";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 300);
            _Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                AutoGenerateColumns = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            _Grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Title", HeaderText = "Підпис" });
            _Grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "DRFO", HeaderText = "ДРФО" });
            _Grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = "Підписувач" });
            _Grid.DataSource = signers;
            Label info = new Label
            {
                Dock = DockStyle.Top,
                Height = 24,
                Text = string.Format("Розмір файлу: {0} байт; дата: {1:dd.MM.yyyy HH:mm}{2}", fileBytes == null ? 0 : fileBytes.Length, fileDate,
                    p7s == null ? string.Empty : "; окремих підписів: " + p7s.Rows.Count)
            };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button close = new Button { Text = "Закрити", DialogResult = DialogResult.Cancel };
            Button save = new Button { Text = "Зберегти сертифікат", AutoSize = true };
            save.Click += (s, e) => SaveCert();
            buttons.Controls.Add(close);
            buttons.Controls.Add(save);
            Controls.Add(_Grid);
            Controls.Add(info);
            Controls.Add(buttons);
            CancelButton = close;
        }

        /// <summary>Writes the chosen signer's certificate to the file the user names.</summary>
        private void SaveCert()
        {
            if (_Grid.CurrentRow == null || _Grid.CurrentRow.Index >= _Signers.Rows.Count)
                return;
            byte[] cert = _Signers.Rows[_Grid.CurrentRow.Index]["Cert"] as byte[];
            if (cert == null || cert.Length == 0)
                return;
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Сертифікат (*.cer)|*.cer", DefaultExt = "cer" })
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    File.WriteAllBytes(dialog.FileName, cert);
        }
    }
}

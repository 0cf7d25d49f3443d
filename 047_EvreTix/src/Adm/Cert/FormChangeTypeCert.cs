using System;
using System.Windows.Forms;
using ZvitData;
using ZvitInterface;
using Captions = ZvitInterface.Doc.DocSigner;

namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// The change of a certificate's type: the signer's role it signs for (its SIGNLEVEL: director, accountant, stamp,
    /// employee, as the certificate list names them). OK stores the row with the new role (ICert.SaveCertReestr).
    /// </summary>
    public class FormChangeTypeCert : Form
    {
        private readonly CertDS.CERTIFRow _CertRow;
        private readonly ComboBox _Roles = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };

        public FormChangeTypeCert(CertDS.CERTIFRow certRow)
        {
            _CertRow = certRow;
            Text = "Зміна типу сертифіката";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(360, 90);
            _Roles.Items.AddRange(new object[] { Captions.DirCaption, Captions.BuhCaption, Captions.StampCaption, Captions.EmployeeCaption });
            if (certRow != null && !certRow.IsSIGNLEVELNull() && certRow.SIGNLEVEL >= 0 && certRow.SIGNLEVEL < _Roles.Items.Count)
                _Roles.SelectedIndex = certRow.SIGNLEVEL;
            Label caption = new Label { Dock = DockStyle.Top, Height = 30, Text = certRow == null || certRow.IsISNAMENull() ? string.Empty : certRow.ISNAME };
            Button ok = new Button { Text = "OK", Dock = DockStyle.Right };
            Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(_Roles);
            Controls.Add(caption);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            ok.Click += (sender, e) => Accept();
        }

        private void Accept()
        {
            if (_CertRow == null || _Roles.SelectedIndex < 0)
                return;
            if (_CertRow.IsSIGNLEVELNull() || _CertRow.SIGNLEVEL != _Roles.SelectedIndex)
            {
                _CertRow.SIGNLEVEL = _Roles.SelectedIndex;
                CertDS.CERTIFDataTable changed = new CertDS.CERTIFDataTable();
                changed.ImportRow(_CertRow);
                ObjHelper.GetCert.SaveCertReestr(changed);
            }
            DialogResult = DialogResult.OK;
        }
    }
}

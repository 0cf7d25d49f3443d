using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;

namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// The choice of certificates from the certificate register: the register (UCCertReest) opens in this dialog
    /// for the owners the caller names (SelectMode and its code) and, when a signing role is given, with that
    /// role's certificates only; the active row (CurRow) or the selected rows (CurRows) are handed back on OK.
    /// The certificates' views of this namespace call the signing key's choice by this name too: those
    /// constructors are the key's choice (EvreTix.Doc.FormSelectCert).
    /// </summary>
    public class FormSelectCert : EvreTix.Doc.FormSelectCert
    {
        private readonly UCCertReest _Reest;
        private Button btOk;
        private Button btCancel;

        public CertDS.CERTIFRow CurRow { get { return _Reest?.CurRow; } }

        public IEnumerable<CertDS.CERTIFRow> CurRows { get { return _Reest?.CurRows; } }

        public FormSelectCert(DocSignState signState, CertDS.CERTIFDataTable certs)
            : base(signState, certs)
        {
        }

        public FormSelectCert(DocSignState signState, CertDS.CERTIFDataTable certs, Guid? transId)
            : base(signState, certs, transId)
        {
        }

        public FormSelectCert(SignInfo signInfo, CertDS.CERTIFDataTable certs)
            : base(signInfo, certs)
        {
        }

        /// <summary>The key's choice for the registration office's requests (UCCertExtReq); the flag marks the automatic
        /// acceptance's choice, which the key's choice shows alike.</summary>
        public FormSelectCert(DocSignState signState, CertDS.CERTIFDataTable certs, bool autoAccept, Guid? transId)
            : base(signState, certs, transId)
        {
        }

        public FormSelectCert(SelectMode mode, string filterInn, bool visibleToolbar, string positionInn)
            : this(mode, filterInn, visibleToolbar, positionInn, false, DocSignState.EDoc, false)
        {
        }

        public FormSelectCert(SelectMode mode, string filterInn, bool visibleToolbar, string positionInn, bool isPhysPers)
            : this(mode, filterInn, visibleToolbar, positionInn, isPhysPers, DocSignState.EDoc, false)
        {
        }

        public FormSelectCert(SelectMode mode, string filterInn, bool visibleToolbar, string positionInn, bool isPhysPers,
            DocSignState signState, bool showCertReq)
        {
            Text = "Вибір сертифіката";
            ClientSize = new System.Drawing.Size(900, 560);
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            btCancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
            btOk = new Button { Text = "Гаразд", DialogResult = DialogResult.OK };
            pnlButtons.Controls.Add(btCancel);
            pnlButtons.Controls.Add(btOk);
            AcceptButton = btOk;
            CancelButton = btCancel;

            // The register sits on the form itself: hosted here it keeps its saved filters to itself.
            _Reest = new UCCertReest { Dock = DockStyle.Fill, Parent = this };
            Controls.Add(pnlButtons);
            _Reest.BringToFront();
            _Reest.Init(mode, Client.Globals.MainWindow, filterInn, visibleToolbar, positionInn, isPhysPers, signState, showCertReq,
                ShowOnlyCertType.assignCert);
            FormClosing += FormSelectCert_FormClosing;
        }

        private void FormSelectCert_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK && CurRow == null)
            {
                MsgBox.Show("Не обрано жодного сертифіката");
                e.Cancel = true;
            }
        }
    }
}

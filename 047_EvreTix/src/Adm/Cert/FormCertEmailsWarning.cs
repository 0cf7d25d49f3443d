/*
 * Shows the rows of a passed-in certificate table in a grid, using a copy that gains two display
 * columns. The FORNAME column holds a purpose label built from the FORCRYPT and FORSIGN flags, and
 * CERTTYPENAME holds a type name read from the certificate data through UniCryptWrapper. The
 * caller gets the check box state through DontShow, the original input table through GetCertsTable
 * and the drfos dictionary through GetDrfos.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Cert;
using ZvitInterface.UniCrypt;
using ZvitShared;

namespace EvreTix.Adm.Cert
{
    public partial class FormCertEmailsWarning : FormZBase
    {
        /// <summary>
        /// Input table: GetCertsTable returns it as given, while the grid shows a copy of its rows.
        /// </summary>
        private CertDS.CERTIFDataTable _BadCertEmailsTable;

        /// <summary>
        /// Passed in and returned by GetDrfos; nothing else in this class reads it.
        /// </summary>
        private Dictionary<string, string> _Drfos;

        public bool DontShow => uceDontShow.Checked;

        /// <summary>
        /// LoadCerts must run after InitializeComponent, because it binds ugCerts and reads the
        /// column Tags the designer set.
        /// </summary>
        public FormCertEmailsWarning(CertDS.CERTIFDataTable badCertEmailsTable, Dictionary<string, string> drfos)
        {
            InitializeComponent();
            _BadCertEmailsTable = badCertEmailsTable;
            _Drfos = drfos;
            LoadCerts();
        }

        private void LoadCerts()
        {
            var certs = new CertDS.CERTIFDataTable();
            certs.Columns.Add("FORNAME", typeof(string));
            certs.Columns.Add("CERTTYPENAME", typeof(string));
            byte kind;
            DataRow newRow;
            byte[] crtData;
            UACertInfo crtInfo = new UACertInfo();
            UAExtCertInfo ext = new UAExtCertInfo();

            foreach (CertDS.CERTIFRow cert in _BadCertEmailsTable)
            {
                certs.ImportRow(cert);

                // Bit 0x01 comes from FORCRYPT and 0x02 from FORSIGN, and a null or nonzero flag
                // sets its bit. For example, FORCRYPT null with FORSIGN 0 gives 0x01. If both
                // flags are 0, no case matches and FORNAME stays empty.
                kind = 0;
                if (cert.IsFORCRYPTNull() || cert.FORCRYPT != 0)
                {
                    kind |= 0x01;
                }
                if (cert.IsFORSIGNNull() || cert.FORSIGN != 0)
                {
                    kind |= 0x02;
                }

                // ImportRow appends the row, so the last row is the copy of cert.
                newRow = certs.Rows[certs.Rows.Count - 1];

                switch (kind)
                {
                    case 0x01:
                        newRow["FORNAME"] = "Шифрування";
                        break;
                    case 0x02:
                        newRow["FORNAME"] = "Підписання";
                        break;
                    case 0x03:
                        newRow["FORNAME"] = "Підписання та шифрування";
                        break;
                }

                crtData = CertHelper.GetCertDataByRow(cert);
                crtInfo = new UACertInfo();

                // With no certificate data, CERTTYPENAME stays empty. A nonzero result from either
                // call shows a message, and the loop goes on to the next row.
                if (crtData != null)
                {
                    if (UniCryptWrapper.UCL_Cert_GetExtStructB(crtData, ref ext) != 0)
                    {
                        MsgBox.Show("Помилка отримання розширенної інформації про сертифікат");
                    }
                    if (UniCryptWrapper.UCL_Cert_GetStructB(crtData, ref crtInfo) == 0)
                    {
                        // A type of -1 falls back to the row's SIGNLEVEL.
                        if (crtInfo.Type == -1)
                        {
                            newRow["CERTTYPENAME"] = CertUtils.TypeToStr(cert.SIGNLEVEL, ZvitInterface.Doc.DocSigner.UnknCertType);
                        }
                        else
                        {
                            newRow["CERTTYPENAME"] = CertUtils.TypeToStr(crtInfo.Type, ZvitInterface.Doc.DocSigner.UnknCertType);
                        }
                    }
                    else
                    {
                        MsgBox.Show("Помилка отримання інформації про сертифікат");
                    }
                }
            }

            // Marks the imported and edited rows as unchanged before they are bound to the grid.
            certs.AcceptChanges();

            ugCerts.DataSource = certs;

            // Only the designer-tagged columns (DRFO, ISNAME, EMAIL) and the two added columns
            // stay visible.
            foreach (UltraGridColumn col in ugCerts.DisplayLayout.Bands[0].Columns)
            {
                if (col.Key != "FORNAME" && col.Key != "CERTTYPENAME" && col.Tag == null)
                {
                    col.Hidden = true;
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The form has no border, so Escape is handled here to close it.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public Dictionary<string, string> GetDrfos()
        {
            return _Drfos;
        }

        public CertDS.CERTIFDataTable GetCertsTable()
        {
            return _BadCertEmailsTable;
        }
    }
}

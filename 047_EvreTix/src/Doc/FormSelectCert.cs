/*
 * Shows the caller's certificates in a grid and records the active row in the Cert* properties. It
 * remembers the key folder in user config under the form's type name. The key check runs in
 * FormClosing: on OK it fetches the certificate body from the server, tries each key file under
 * the folder against that body and the typed password, and cancels the close until one matches. On
 * success it fills the Sel* buffers, saves the folder and builds CertSk, which the CertSKeyInfo
 * property in the other part of the class wraps. Any other close leaves the Sel* buffers and
 * CertSk null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using ZvitInterface.UniCrypt;

namespace EvreTix.Doc
{
    /// <summary>
    /// The choice of the key a document is signed (or a mail decrypted) with: lists the certificates the caller
    /// found for the signing stage, of the stage's signers only when it names them; the user picks one, gives
    /// the folder of its secret key and the key's password. On OK the key is read from that folder and checked
    /// against the certificate; the chosen certificate, its key and password are handed back (CertSk and the
    /// Sel* properties).
    /// </summary>
    public partial class FormSelectCert : FormZBase
    {
        /// <summary>
        /// User-config key, stored under GetType().Name, that holds the last folder in which a
        /// matching key was found.
        /// </summary>
        private const string ConfigKeyPath = "SK-PATH";
        /// <summary>
        /// Each mask is searched recursively, in this order, so when several files would match, the
        /// first found in mask order wins.
        /// </summary>
        private static readonly string[] KeyFileMasks = { "*.sk", "*.zs2", "*.key", "*.dat", "*.jks", "*.pfx" };

        /// <summary>The columns of the certificates shown, with their captions; the rest stay hidden.</summary>
        private static readonly Dictionary<string, string> ShownColumns = new Dictionary<string, string>
        {
            { "DRFO", "ДРФО" },
            { "ISNAME", "Власник" },
            { "EDRPOU", "ЄДРПОУ" },
            { "DEPT", "Підрозділ" },
            { "SERIAL", "Серійний номер" }
        };

        /// <summary>
        /// Set by the private constructor to the caller's SignInfo, or to a blank one when the
        /// caller passes null.
        /// </summary>
        private readonly SignInfo _SignInfo;
        /// <summary>
        /// View over the caller's table; the signer filter only narrows what the grid shows and
        /// does not remove rows.
        /// </summary>
        private readonly DataView _Certs;

        private UltraGrid grid;
        private TextBox edPath;
        private TextBox edPwd;
        private CheckBox cbSavePwd;
        private Button btPath;
        private Button btOk;
        private Button btCancel;

        /// <summary>
        /// The Cert* properties are refreshed on every row activation, so they follow the active
        /// row even when the dialog is cancelled.
        /// </summary>
        public long CertCode { get; private set; }
        public string CertSerial { get; private set; }
        public string CertName { get; private set; }
        public string CertDRFO { get; private set; }
        public DocSignState CertSignLevel { get; private set; }
        public ACSKType CertIssuerType { get; private set; }
        /// <summary>
        /// Null when the certificate's extended structure cannot be read.
        /// </summary>
        public UAExtCertInfo? SelCertInfo { get; private set; }

        /// <summary>
        /// The Sel* values and SkeyPath are set only when a key file has matched on OK.
        /// </summary>
        public byte[] SelCertBuffer { get; private set; }
        public byte[] SelSKeyBuffer { get; private set; }
        public string SelSKeyPwd { get; private set; }
        public string SkeyPath { get; private set; }

        /// <summary>Keep the password beyond the current crypto transaction.</summary>
        public bool SavePwd { get { return cbSavePwd != null && cbSavePwd.Checked; } }

        /// <summary>The key device the key is on; this dialog reads keys from files, so none.</summary>
        public UADonglesTokenInfo? Token { get; private set; }
        /// <summary>
        /// This form does not set it; its value goes into CertSk.Token.
        /// </summary>
        public UADongleId TokenId { get; private set; }

        /// <summary>The chosen certificate with its key, once the dialog ended with OK.</summary>
        public CertSk CertSk { get; private set; }

        /// <summary>
        /// Every public overload funnels into the private constructor, defaulting the caption to
        /// null, the subsystem to ZVIT and the transaction to none. An overload given a
        /// DocSignState wraps it in a new SignInfo.
        /// </summary>
        public FormSelectCert(SignInfo signInfo, CertDS.CERTIFDataTable certs)
            : this(null, certs, signInfo, SubSystems.ZVIT, null)
        {
        }

        public FormSelectCert(SignInfo signInfo, CertDS.CERTIFDataTable certs, Guid? transId)
            : this(null, certs, signInfo, SubSystems.ZVIT, transId)
        {
        }

        public FormSelectCert(SignInfo signInfo, CertDS.CERTIFDataTable certs, SubSystems subSys, Guid? transId)
            : this(null, certs, signInfo, subSys, transId)
        {
        }

        public FormSelectCert(DocSignState signState, CertDS.CERTIFDataTable certs)
            : this(null, certs, new SignInfo(signState), SubSystems.ZVIT, null)
        {
        }

        public FormSelectCert(DocSignState signState, CertDS.CERTIFDataTable certs, Guid? transId)
            : this(null, certs, new SignInfo(signState), SubSystems.ZVIT, transId)
        {
        }

        public FormSelectCert(DocSignState signState, CertDS.CERTIFDataTable certs, SubSystems subSys, Guid? transId)
            : this(null, certs, new SignInfo(signState), subSys, transId)
        {
        }

        public FormSelectCert(string caption, CertDS.CERTIFDataTable certs, DocSignState signState)
            : this(caption, certs, new SignInfo(signState), SubSystems.ZVIT, null)
        {
        }

        public FormSelectCert(string caption, CertDS.CERTIFDataTable certs, SignInfo signInfo)
            : this(caption, certs, signInfo, SubSystems.ZVIT, null)
        {
        }

        public FormSelectCert(string caption, CertDS.CERTIFDataTable certs, SignInfo signInfo, Guid? transId)
            : this(caption, certs, signInfo, SubSystems.ZVIT, transId)
        {
        }

        /// <summary>For a choice whose list is not the caller's table (the register's choice builds its own).</summary>
        protected FormSelectCert()
        {
        }

        /// <summary>
        /// An explicit caption wins. Otherwise the title is the generic one, with ": " and the
        /// stage name added when the stage has a name.
        /// </summary>
        private FormSelectCert(string caption, CertDS.CERTIFDataTable certs, SignInfo signInfo, SubSystems subSys, Guid? transId)
        {
            _SignInfo = signInfo ?? new SignInfo();
            InitializeComponent();
            Text = caption ?? (string.IsNullOrEmpty(_SignInfo.Name) ? "Вибір сертифіката" : "Вибір сертифіката: " + _SignInfo.Name);

            _Certs = new DataView(certs ?? new CertDS.CERTIFDataTable());
            // A stage that names its signers is signed by their certificates only.
            string[] signers = _SignInfo.Signers?.Where(s => !string.IsNullOrEmpty(s)).ToArray();
            // Quotes are doubled for the DataView expression syntax; signers "123" and "O'Neil"
            // give DRFO IN ('123','O''Neil'). Empty entries are dropped, and if none remain no
            // filter is set, so all certificates show.
            if (signers != null && signers.Length > 0)
                _Certs.RowFilter = "DRFO IN (" + string.Join(",", signers.Select(s => "'" + s.Replace("'", "''") + "'")) + ")";
            grid.DataSource = _Certs;

            // The saved folder is used only if it still exists, then the global key path if that
            // exists; otherwise the box starts empty.
            if (UserConfig.GetConfigValue(GetType().Name, ConfigKeyPath, out string path) && Directory.Exists(path))
                edPath.Text = path;
            else if (Directory.Exists(Client.Globals.SkeyPath))
                edPath.Text = Client.Globals.SkeyPath;

            // Activating the first row lets AfterRowActivate fill the Cert* properties without a
            // click.
            if (grid.Rows.Count > 0)
                grid.Rows[0].Activate();
        }

        private void InitializeComponent()
        {
            grid = new UltraGrid { Dock = DockStyle.Fill };
            var pnlKey = new TableLayoutPanel { Dock = DockStyle.Bottom, Height = 96, ColumnCount = 3, RowCount = 3 };
            edPath = new TextBox { Dock = DockStyle.Fill };
            btPath = new Button { Text = "...", Width = 32 };
            edPwd = new TextBox { Dock = DockStyle.Fill, UseSystemPasswordChar = true };
            cbSavePwd = new CheckBox { Text = "Запам'ятати пароль", AutoSize = true };
            btOk = new Button { Text = "Гаразд", DialogResult = DialogResult.OK };
            btCancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
            pnlKey.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Absolute, 160));
            pnlKey.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 100));
            pnlKey.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Absolute, 96));
            pnlKey.Controls.Add(new Label { Text = "Каталог ключа", AutoSize = true }, 0, 0);
            pnlKey.Controls.Add(edPath, 1, 0);
            pnlKey.Controls.Add(btPath, 2, 0);
            pnlKey.Controls.Add(new Label { Text = "Пароль ключа", AutoSize = true }, 0, 1);
            pnlKey.Controls.Add(edPwd, 1, 1);
            pnlKey.Controls.Add(cbSavePwd, 2, 1);
            pnlKey.Controls.Add(btOk, 1, 2);
            pnlKey.Controls.Add(btCancel, 2, 2);

            grid.InitializeLayout += grid_InitializeLayout;
            grid.AfterRowActivate += grid_AfterRowActivate;
            grid.DoubleClickRow += (s, e) => edPwd.Focus();
            btPath.Click += btPath_Click;
            FormClosing += FormSelectCert_FormClosing;

            AcceptButton = btOk;
            CancelButton = btCancel;
            ClientSize = new System.Drawing.Size(640, 360);
            Controls.Add(grid);
            Controls.Add(pnlKey);
        }

        /// <summary>
        /// Maps the active grid row back to its typed CERTIF row. Null when no row is active or the
        /// row is not backed by a DataRowView.
        /// </summary>
        private CertDS.CERTIFRow ActiveCert
        {
            get { return (grid.ActiveRow?.ListObject as DataRowView)?.Row as CertDS.CERTIFRow; }
        }

        /// <summary>
        /// Columns named in ShownColumns get its caption; every other column is hidden.
        /// </summary>
        private void grid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                column.Hidden = !ShownColumns.TryGetValue(column.Key, out string caption);
                if (!column.Hidden)
                    column.Header.Caption = caption;
            }
        }

        /// <summary>The certificate of the active row is the chosen one.</summary>
        private void grid_AfterRowActivate(object sender, EventArgs e)
        {
            // A null row, such as when no row is active, leaves the previous Cert* values in
            // place.
            CertDS.CERTIFRow row = ActiveCert;
            if (row == null)
                return;
            CertCode = row.CODE;
            CertSerial = row.IsSERIALNull() ? null : row.SERIAL;
            CertName = row.IsISNAMENull() ? null : row.ISNAME;
            CertDRFO = row.IsDRFONull() ? null : row.DRFO;
            // A certificate without a SIGNLEVEL takes the stage's own sign state.
            CertSignLevel = row.IsSIGNLEVELNull() ? _SignInfo.SignState : (DocSignState)row.SIGNLEVEL;
            CertIssuerType = row.IsISSUERTYPENull() ? ACSKType.UnDefined : (ACSKType)row.ISSUERTYPE;
        }

        private void btPath_Click(object sender, EventArgs e)
        {
            using (var d = new FolderBrowserDialog { Description = "Каталог секретного ключа", SelectedPath = edPath.Text })
                if (d.ShowDialog(this) == DialogResult.OK)
                    edPath.Text = d.SelectedPath;
        }

        /// <summary>
        /// On OK: reads the certificate's body, finds the secret key in the folder that opens with the password and
        /// matches the certificate; the dialog stays open until one does.
        /// </summary>
        private void FormSelectCert_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The OK button sets DialogResult before the close starts; any other close passes
            // through without checks.
            if (DialogResult != DialogResult.OK)
                return;
            if (ActiveCert == null)
            {
                MsgBox.Show("Не обрано жодного сертифіката");
                e.Cancel = true;
                return;
            }
            // The folder is trimmed and must exist before any files are read.
            string dir = edPath.Text.Trim();
            if (!Directory.Exists(dir))
            {
                MsgBox.Show("Каталог секретного ключа не знайдено", MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }

            // The body is fetched by the CertCode recorded at the last row activation.
            byte[] cert = ObjHelper.GetCert.GetCertData(CertCode);
            bool invalidPwd = false;
            byte[] key = null;
            // SelectMany is lazy, so folders are searched mask by mask and the search stops at the
            // first matching file. Files that throw IOException on reading are skipped.
            foreach (string file in KeyFileMasks.SelectMany(m => Directory.GetFiles(dir, m, SearchOption.AllDirectories)))
            {
                byte[] sk;
                try { sk = File.ReadAllBytes(file); }
                catch (IOException) { continue; }
                // 0 accepts the file; 8 only marks that the password was rejected, and the search
                // goes on.
                int error = UniCryptWrapper.CheckSKMatchCert(sk, cert, edPwd.Text);
                if (error == 0)
                {
                    key = sk;
                    break;
                }
                // A rejected password anywhere is remembered, so if no file matches, the message
                // blames the password rather than the folder.
                if (error == 8)
                    invalidPwd = true;
            }
            if (key == null)
            {
                MsgBox.Show(invalidPwd ? "Неправильний пароль секретного ключа" : "Не знайдено відповідних секретних ключів", MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }

            UAExtCertInfo info = default(UAExtCertInfo);
            // The parse result decides nullability: 0 keeps the filled struct; anything else
            // stores null.
            SelCertInfo = UniCryptWrapper.UCL_Cert_GetExtStructB(cert, ref info) == 0 ? info : (UAExtCertInfo?)null;
            SelCertBuffer = cert;
            SelSKeyBuffer = key;
            SelSKeyPwd = edPwd.Text;
            SkeyPath = dir;
            // Saving only after a match means the next dialog opens in a folder known to hold this
            // user's key.
            UserConfig.SetConfigValue(GetType().Name, ConfigKeyPath, dir);
            // A FORCRYPT that is null or 0 makes the key sign-only, anything else universal.
            // Sessional is the inverse of the save-password box: unchecked means the password
            // lasts only for the current transaction.
            CertSk = new CertSk
            {
                Cert = cert,
                Sk = key,
                Pwd = SelSKeyPwd,
                Serial = CertSerial,
                CertDRFO = CertDRFO,
                SignerName = CertName,
                SignState = CertSignLevel,
                CertAppointment = ActiveCert.IsFORCRYPTNull() || ActiveCert.FORCRYPT == 0 ? CertAppointment.Sign : CertAppointment.Universal,
                Token = TokenId,
                Sessional = !SavePwd
            };
        }
    }
}

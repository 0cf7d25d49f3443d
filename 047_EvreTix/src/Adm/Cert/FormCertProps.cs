/*
 * Holds data types for a certificate workflow and a read-only dialog that shows the fields of one
 * certificate. ShowForm creates the dialog and calls Init with the certificate bytes. Init parses
 * the bytes through UniCryptWrapper into a basic structure and an extended one, then fills the
 * text editors. The dialog opens only when Init succeeds, and the using block disposes it
 * afterwards. InvoceInfo keeps certificate counts per signing role, and GetCertCnt sums them into
 * per-role totals and an overall total.
 */
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.Doc;
using ZvitInterface.UniCrypt;

namespace EvreTix.Adm.Cert {
	public class AddCertDocInfo {
		public string OrgAddr;
		public string OrgTel;
		public string OrgEmail;

		public string RetActIPN;

		public string FullOrgName; // повне найменування
		public string OrgName; // скорочене найменування юридичної особи
		public string OrgEdrpou; // ЄДРПОУ
		public string LeadFIO;
		public string LeadPos;

		public bool OnlyCreate;
	}
	public class CertCntInfo {
		public DocSignState dss { get; set; }
		public int CertCnt { get; set; }
	}
	public class InvoceInfo {
		//-----------------------------------------------------------------------------------------
		public System.Collections.Generic.List<CertCntInfo> LstCert { get; set; }
		//-----------------------------------------------------------------------------------------
		public CertTerm CertTermin { get; set; }
		//-----------------------------------------------------------------------------------------
		public bool Acquiring { get; set; }// отдельный платёж
		//-----------------------------------------------------------------------------------------
		public InvoceInfo() {
			// Adds one entry for each of four DocSignState values, each with CertCnt 0, so callers
			// set counts on these existing entries rather than adding their own.
			this.LstCert = new System.Collections.Generic.List<CertCntInfo>();			
			this.LstCert.Add(new CertCntInfo() { dss = DocSignState.ssCrypt });
			this.LstCert.Add(new CertCntInfo() { dss = DocSignState.ssDigSignKepDyr });
			this.LstCert.Add(new CertCntInfo() { dss = DocSignState.ssDigSignKepBuh });
			this.LstCert.Add(new CertCntInfo() { dss = DocSignState.ssDigSignKepEmp });
		}
		//-----------------------------------------------------------------------------------------
		public void GetCertCnt(out int certCnt, out int certCntDir, out int certCntBuh, out int certCntEmp, out int certCntCrypt) {
			// Every out value starts at zero, so an empty LstCert gives all zeros.
			certCnt = 0; certCntDir = 0; certCntBuh = 0; certCntEmp = 0; certCntCrypt = 0;
			// Running sum of the three KEP signing roles, which is added to certCnt after the
			// loop; encryption counts go only to certCntCrypt. For example, Dyr 2, Buh 1, Emp 3
			// and Crypt 4 give certCnt 6 and certCntCrypt 4.
			int certCntOR = 0;
			foreach (CertCntInfo c in this.LstCert) {
				switch (c.dss) {
					case DocSignState.ssDigSignKepDyr:
						certCntDir += c.CertCnt;
						certCntOR += c.CertCnt;
						break;
					case DocSignState.ssCrypt:
						certCntCrypt += c.CertCnt;
						break;
					case DocSignState.ssDigSignKepBuh:
						certCntBuh += c.CertCnt;
						certCntOR += c.CertCnt;
						break;
					case DocSignState.ssDigSignKepEmp:
						certCntEmp += c.CertCnt;
						certCntOR += c.CertCnt;
						break;

					default:
						// Any state other than the four seeded ones adds straight to the overall
						// total.
						certCnt += c.CertCnt;
						break;
				}
			}
			certCnt += certCntOR;
		}
	}
	public class FormCertProps : FormZBase {
		public static void ShowForm(byte[] cert) {
			using (FormCertProps frm = new FormCertProps()) {
				// A failed parse returns false, and the form is then disposed without being shown.
				if (frm.Init(cert))
					frm.ShowDialog();
			}
		}
		protected FormCertProps() {
			this.InitializeComponent();
		}
		/// <summary>
		/// Returns true only when UCL_Cert_GetStructB returns 0; the result of the extended call is
		/// ignored. When that call fills nothing, einfo stays default, its strings are null, and
		/// each field below falls back to the basic structure.
		/// </summary>
		public bool Init(byte[] cert) {
			bool ret = false;
			UACertInfo info = default;
			UAExtCertInfo einfo = default;
			UniCryptWrapper.UCL_Cert_GetExtStructB(cert, ref einfo);
			if (UniCryptWrapper.UCL_Cert_GetStructB(cert, ref info) == 0) {
				// The extended DRFO is shown when present; otherwise the basic one is used. EDRPOU
				// and the organization name are chosen the same way below.
				if (einfo.DRFO!=null)
					this.edDRFO.Text=einfo.DRFO;
				else
					this.edDRFO.Text = info.DRFO;
				this.edFIO.Text = info.Name;
				this.edEMail.Text = info.Email;
				if (einfo.EDRPOU != null)
					this.edEDRPOU.Text = einfo.EDRPOU;
				else
					this.edEDRPOU.Text = info.EDRPOU;
				// A unit name of four characters or fewer is shown as empty, the same as a null
				// one.
				this.edDEPT.Text = (!string.IsNullOrEmpty(info.UnitName))&&(info.UnitName.Length>4) ? info.UnitName : string.Empty;
				//---------------------------------------------------------------------------------
				if (einfo.OrganizationName != null)
					this.edName.Text = einfo.OrganizationName;
				else
					this.edName.Text = info.Name;
				//---------------------------------------------------------------------------------
				if (((int)einfo.ExtKeyUsage & 0x800000) != 0)
					this.edType.Text = CertUtils.Type7ToStr(info.Type, DocSigner.UnknCertType);
				else
					this.edType.Text = CertUtils.TypeToStr(info.Type, DocSigner.UnknCertType);
				this.edSerial.Text = info.Serial;
				// The dates use the current culture's short date format.
				this.edDtEnd.Text = info.GetDateEnd.ToShortDateString();
				this.edDtBeg.Text = info.GetDateBeg.ToShortDateString();
				this.edIssuer.Text = info.Issuer;
				//------------------------------------------------------------------
				bool encKey = (einfo.KeyUsage & (ushort)(KeyUsages.ENC_DATA | KeyUsages.ENC_KEY | KeyUsages.KEY_AGREEMENT)) != 0;
				bool signKey = (einfo.KeyUsage & (ushort)KeyUsages.SIGN) != 0;
				if (encKey && signKey)
					this.uteCertApp.Text = CertReqRes.CertUniversal;// "загальний (для ЕЦП та ЕЗП)";
				else if (encKey)
					this.uteCertApp.Text = CertReqRes.CertIsForCrypt;
				else if (signKey)
					this.uteCertApp.Text = CertReqRes.CertIsForSign;
				else
					this.uteCertApp.Text = string.Empty;
				ret = true;
			}
			return ret;
		}
		//-----------------------------------------------------------------------------
		protected override void Dispose(bool disposing) {
			// Disposes the designer container only on explicit disposal, then lets the base form
			// release its own resources.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private System.ComponentModel.IContainer components;
		#region Windows Form Designer generated code
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edDRFO;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edFIO;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edEMail;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edEDRPOU;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edName;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edType;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edSerial;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edDtEnd;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edDtBeg;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edIssuer;
		private Infragistics.Win.Misc.UltraLabel ultraLabel12;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edDEPT;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Panel panel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uteCertApp;
		private Infragistics.Win.Misc.UltraLabel ultraLabel13;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		/// <summary>
		/// Designer layout code: two group boxes of read-only editors and a panel holding btnOK.
		/// btnOK is both AcceptButton and CancelButton, so Enter and Esc both close the dialog.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCertProps));
			ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			edDEPT = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			edEMail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			edEDRPOU = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			edName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			edType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			edDRFO = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			edFIO = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			uteCertApp = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
			edSerial = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			edDtEnd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			edDtBeg = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			edIssuer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
			ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
			ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
			ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			panel1 = new Panel();
			btnOK = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)ultraGroupBox1).BeginInit();
			ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)edDEPT).BeginInit();
			((System.ComponentModel.ISupportInitialize)edEMail).BeginInit();
			((System.ComponentModel.ISupportInitialize)edEDRPOU).BeginInit();
			((System.ComponentModel.ISupportInitialize)edName).BeginInit();
			((System.ComponentModel.ISupportInitialize)edType).BeginInit();
			((System.ComponentModel.ISupportInitialize)edDRFO).BeginInit();
			((System.ComponentModel.ISupportInitialize)edFIO).BeginInit();
			((System.ComponentModel.ISupportInitialize)ultraGroupBox2).BeginInit();
			ultraGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)uteCertApp).BeginInit();
			((System.ComponentModel.ISupportInitialize)edSerial).BeginInit();
			((System.ComponentModel.ISupportInitialize)edDtEnd).BeginInit();
			((System.ComponentModel.ISupportInitialize)edDtBeg).BeginInit();
			((System.ComponentModel.ISupportInitialize)edIssuer).BeginInit();
			panel1.SuspendLayout();
			SuspendLayout();
			// 
			// ultraGroupBox1
			// 
			ultraGroupBox1.Controls.Add(edDEPT);
			ultraGroupBox1.Controls.Add(ultraLabel6);
			ultraGroupBox1.Controls.Add(edEMail);
			ultraGroupBox1.Controls.Add(edEDRPOU);
			ultraGroupBox1.Controls.Add(edName);
			ultraGroupBox1.Controls.Add(edType);
			ultraGroupBox1.Controls.Add(ultraLabel7);
			ultraGroupBox1.Controls.Add(ultraLabel5);
			ultraGroupBox1.Controls.Add(ultraLabel4);
			ultraGroupBox1.Controls.Add(ultraLabel3);
			ultraGroupBox1.Controls.Add(edDRFO);
			ultraGroupBox1.Controls.Add(edFIO);
			ultraGroupBox1.Controls.Add(ultraLabel2);
			ultraGroupBox1.Controls.Add(ultraLabel1);
			resources.ApplyResources(ultraGroupBox1, "ultraGroupBox1");
			ultraGroupBox1.Name = "ultraGroupBox1";
			// 
			// edDEPT
			// 
			resources.ApplyResources(edDEPT, "edDEPT");
			edDEPT.Name = "edDEPT";
			edDEPT.ReadOnly = true;
			// 
			// ultraLabel6
			// 
			resources.ApplyResources(ultraLabel6, "ultraLabel6");
			ultraLabel6.Name = "ultraLabel6";
			// 
			// edEMail
			// 
			resources.ApplyResources(edEMail, "edEMail");
			edEMail.Name = "edEMail";
			edEMail.ReadOnly = true;
			// 
			// edEDRPOU
			// 
			resources.ApplyResources(edEDRPOU, "edEDRPOU");
			edEDRPOU.Name = "edEDRPOU";
			edEDRPOU.ReadOnly = true;
			// 
			// edName
			// 
			resources.ApplyResources(edName, "edName");
			edName.Name = "edName";
			edName.ReadOnly = true;
			// 
			// edType
			// 
			resources.ApplyResources(edType, "edType");
			edType.Name = "edType";
			edType.ReadOnly = true;
			// 
			// ultraLabel7
			// 
			resources.ApplyResources(ultraLabel7, "ultraLabel7");
			ultraLabel7.Name = "ultraLabel7";
			// 
			// ultraLabel5
			// 
			resources.ApplyResources(ultraLabel5, "ultraLabel5");
			ultraLabel5.Name = "ultraLabel5";
			// 
			// ultraLabel4
			// 
			resources.ApplyResources(ultraLabel4, "ultraLabel4");
			ultraLabel4.Name = "ultraLabel4";
			// 
			// ultraLabel3
			// 
			resources.ApplyResources(ultraLabel3, "ultraLabel3");
			ultraLabel3.Name = "ultraLabel3";
			// 
			// edDRFO
			// 
			resources.ApplyResources(edDRFO, "edDRFO");
			edDRFO.Name = "edDRFO";
			edDRFO.ReadOnly = true;
			// 
			// edFIO
			// 
			resources.ApplyResources(edFIO, "edFIO");
			edFIO.Name = "edFIO";
			edFIO.ReadOnly = true;
			// 
			// ultraLabel2
			// 
			resources.ApplyResources(ultraLabel2, "ultraLabel2");
			ultraLabel2.Name = "ultraLabel2";
			// 
			// ultraLabel1
			// 
			resources.ApplyResources(ultraLabel1, "ultraLabel1");
			ultraLabel1.Name = "ultraLabel1";
			// 
			// ultraGroupBox2
			// 
			ultraGroupBox2.Controls.Add(uteCertApp);
			ultraGroupBox2.Controls.Add(ultraLabel13);
			ultraGroupBox2.Controls.Add(edSerial);
			ultraGroupBox2.Controls.Add(edDtEnd);
			ultraGroupBox2.Controls.Add(edDtBeg);
			ultraGroupBox2.Controls.Add(edIssuer);
			ultraGroupBox2.Controls.Add(ultraLabel12);
			ultraGroupBox2.Controls.Add(ultraLabel11);
			ultraGroupBox2.Controls.Add(ultraLabel10);
			ultraGroupBox2.Controls.Add(ultraLabel9);
			resources.ApplyResources(ultraGroupBox2, "ultraGroupBox2");
			ultraGroupBox2.Name = "ultraGroupBox2";
			// 
			// uteCertApp
			// 
			resources.ApplyResources(uteCertApp, "uteCertApp");
			uteCertApp.Name = "uteCertApp";
			uteCertApp.ReadOnly = true;
			// 
			// ultraLabel13
			// 
			resources.ApplyResources(ultraLabel13, "ultraLabel13");
			ultraLabel13.Name = "ultraLabel13";
			// 
			// edSerial
			// 
			resources.ApplyResources(edSerial, "edSerial");
			edSerial.Name = "edSerial";
			edSerial.ReadOnly = true;
			// 
			// edDtEnd
			// 
			resources.ApplyResources(edDtEnd, "edDtEnd");
			edDtEnd.Name = "edDtEnd";
			edDtEnd.ReadOnly = true;
			// 
			// edDtBeg
			// 
			resources.ApplyResources(edDtBeg, "edDtBeg");
			edDtBeg.Name = "edDtBeg";
			edDtBeg.ReadOnly = true;
			// 
			// edIssuer
			// 
			resources.ApplyResources(edIssuer, "edIssuer");
			edIssuer.Name = "edIssuer";
			edIssuer.ReadOnly = true;
			// 
			// ultraLabel12
			// 
			resources.ApplyResources(ultraLabel12, "ultraLabel12");
			ultraLabel12.Name = "ultraLabel12";
			// 
			// ultraLabel11
			// 
			resources.ApplyResources(ultraLabel11, "ultraLabel11");
			ultraLabel11.Name = "ultraLabel11";
			// 
			// ultraLabel10
			// 
			resources.ApplyResources(ultraLabel10, "ultraLabel10");
			ultraLabel10.Name = "ultraLabel10";
			// 
			// ultraLabel9
			// 
			resources.ApplyResources(ultraLabel9, "ultraLabel9");
			ultraLabel9.Name = "ultraLabel9";
			// 
			// panel1
			// 
			panel1.Controls.Add(btnOK);
			resources.ApplyResources(panel1, "panel1");
			panel1.Name = "panel1";
			// 
			// btnOK
			// 
			resources.ApplyResources(btnOK, "btnOK");
			btnOK.Appearance.Font = (System.Drawing.Font)resources.GetObject("btnOK.Appearance.Font");
			btnOK.Appearance.Options.UseFont = true;
			btnOK.AutoWidthInLayoutControl = true;
			btnOK.Name = "btnOK";
			btnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// FormCertProps
			// 
			AcceptButton = btnOK;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btnOK;
			Controls.Add(panel1);
			Controls.Add(ultraGroupBox2);
			Controls.Add(ultraGroupBox1);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			Name = "FormCertProps";
			((System.ComponentModel.ISupportInitialize)ultraGroupBox1).EndInit();
			ultraGroupBox1.ResumeLayout(false);
			ultraGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)edDEPT).EndInit();
			((System.ComponentModel.ISupportInitialize)edEMail).EndInit();
			((System.ComponentModel.ISupportInitialize)edEDRPOU).EndInit();
			((System.ComponentModel.ISupportInitialize)edName).EndInit();
			((System.ComponentModel.ISupportInitialize)edType).EndInit();
			((System.ComponentModel.ISupportInitialize)edDRFO).EndInit();
			((System.ComponentModel.ISupportInitialize)edFIO).EndInit();
			((System.ComponentModel.ISupportInitialize)ultraGroupBox2).EndInit();
			ultraGroupBox2.ResumeLayout(false);
			ultraGroupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)uteCertApp).EndInit();
			((System.ComponentModel.ISupportInitialize)edSerial).EndInit();
			((System.ComponentModel.ISupportInitialize)edDtEnd).EndInit();
			((System.ComponentModel.ISupportInitialize)edDtBeg).EndInit();
			((System.ComponentModel.ISupportInitialize)edIssuer).EndInit();
			panel1.ResumeLayout(false);
			ResumeLayout(false);

		}
		#endregion
	}
}

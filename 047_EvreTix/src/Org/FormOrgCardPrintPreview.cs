/*
 * Builds a read-only card of the current firm's registration details in a rich text box and lets
 * the user print it. The constructor fills the box once through GetFinalList. That method loads
 * the firm's data set and writes the opening sections for a legal entity or an individual. It then
 * calls FillRstDoc for the pension fund and tax sections, and adds optional email and form-package
 * sections. Each section sets a style with SelectCenter or SelectBullet and then assigns
 * SelectedText, which inserts the text at the caret in that style. One StringBuilder is shared and
 * cleared after every write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using static ZvitInterface.ObjHelper;
using ZvitShared;

using SprProcessingType = ZvitInterface.SprProcessingType;

using Common;
using Common.UI;

using EvreTix.Doc;

namespace EvreTix.Org
{
    public class FormOrgCardPrintPreview : FormZBase
    {
        /// <summary>
        /// Set at the start of GetFinalList. FillRstDoc and FillFizBossName read row 0 of ORG and
        /// ORGADR, so they must run only after it is loaded.
        /// </summary>
        private OrgDS orgDS;
        private System.ComponentModel.IContainer components = null;
        private RichTextBox rtbResult;
        private DevExpress.XtraEditors.SimpleButton uBtnPrint;
        private DevExpress.XtraEditors.SimpleButton uBtnCancel;
        /// <summary>
        /// Each font is created on its first use, reused for every later section, and released in
        /// Dispose.
        /// </summary>
        private Font boldFont, regularFont;

        public FormOrgCardPrintPreview()
        {
            InitializeComponent();

            // Only the cancel button gets the custom style, and only when the interop mode is not
            // dfs.
            if (ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.dfs)
            {
                CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { uBtnCancel });
            }

            // Runs after InitializeComponent because it writes into rtbResult, which must already
            // exist.
            GetFinalList();

        }

        /// <summary>
        /// Styles the next inserted text as a centered bold heading. Assigning SelectedText leaves
        /// the caret after the new text, so this style applies to whatever is inserted next.
        /// </summary>
        private void SelectCenter()
        {
            rtbResult.SelectionAlignment = HorizontalAlignment.Center;
            rtbResult.SelectionFont = boldFont ?? (boldFont = new Font(rtbResult.SelectionFont, FontStyle.Bold));
        }

        private void SelectBullet()
        {
            rtbResult.SelectionAlignment = HorizontalAlignment.Left;
            // On the first call SelectionFont is already the bold heading font, because every flow
            // writes a heading first. The regular font therefore keeps that family and size.
            rtbResult.SelectionFont = regularFont ?? (regularFont = new Font(rtbResult.SelectionFont, FontStyle.Regular));
        }

        /// <summary>
        /// Section order: general data, address and management for legal entities, or
        /// FillFizBossName for individuals. After that come FillRstDoc, the email if it exists, and
        /// the form package if it exists.
        /// </summary>
        private void GetFinalList()
        {
            orgDS = ObjHelper.GetOrg.GetOrgByCode(ZvitClientInterface.Client.Globals.CurrentFirm);
            StringBuilder sb = new StringBuilder();
           
            if (ZvitClientInterface.Client.Globals.IsCurrFirmJur)
            {
                SelectCenter();
                sb.Append("Загальні дані" + "\n");
                rtbResult.SelectedText = sb.ToString();
                // Empties the builder so the next SelectedText does not repeat the heading.
                sb.Length = 0;

                SelectBullet();
                sb.Append("ЄДРПОУ: ");
                sb.Append(orgDS.ORG[0].EDRPOU);
                sb.Append(Environment.NewLine);
                sb.Append("Повне найменування: ");
                sb.Append(orgDS.ORG[0].NAME);
                sb.Append(Environment.NewLine);
                sb.Append("Скорочена назва: ");
                sb.Append(orgDS.ORG[0].SHORTNAME);
                sb.Append(Environment.NewLine);
                rtbResult.SelectedText = sb.ToString();
                sb.Length = 0;

                SelectCenter();
                sb.Append("Юридична адреса" + "\n");
                rtbResult.SelectedText = sb.ToString();
                sb.Length = 0;

                SelectBullet();
                sb.Append(orgDS.ORGADR[0].FULLORGADR);
                sb.Append(Environment.NewLine);
                rtbResult.SelectedText = sb.ToString();
                sb.Length = 0;

                SelectCenter();
                sb.Append("Керівництво" + "\n");
                rtbResult.SelectedText = sb.ToString();
                sb.Length = 0;

                SelectBullet();
                sb.Append("ІПН керівника установи: ");
                sb.Append(orgDS.ORG[0].LEADINDTAX);
                sb.Append(Environment.NewLine);
                sb.Append("ПІБ керівника установи: ");
                sb.Append(orgDS.ORG[0].LEADFIO);
                sb.Append(Environment.NewLine);
                rtbResult.SelectedText = sb.ToString();
                sb.Length = 0;               
            }
            else if (!ZvitClientInterface.Client.Globals.IsCurrFirmJur)
            {
                // Individuals get only the general data and address sections here, without the
                // management block.
                FillFizBossName(sb);
            }

            FillRstDoc(sb);

            MailAddrBookDS.MAILSERVERSDataTable emailTbl = ObjHelper.GetIMail.GetMailSettings(ZvitClientInterface.Client.Globals.CurrentFirm);

            // Skipped when the mail settings table has no rows or the first row's EMAIL is null.
            if (emailTbl.Rows.Count > 0 && !emailTbl[0].IsEMAILNull())
            {

                SelectCenter();
                sb.Append("Електрона адреса для прийому та відправки пошти" + "\n");
                rtbResult.SelectedText = sb.ToString();
                sb.Length = 0;

                SelectBullet();
                sb.Append(emailTbl[0].EMAIL);
                sb.Append(Environment.NewLine);
                rtbResult.SelectedText = sb.ToString();
                sb.Length = 0;
            }

            // Looks up the package code in the form parts for the firm's type. FindByCODE gives
            // null when the code is absent, and the check below then skips the section.
            TmplDS.FORMPACKAGERow frmPkg = ObjHelper.GetOrg.GetFormParts(ZvitClientInterface.Client.Globals.IsCurrFirmJur ? OrgType.Juridical : OrgType.Physical)
                                .FindByCODE(ZvitClientInterface.Client.Globals.OrgFormPackage);

            if (frmPkg != null && !frmPkg.IsPRTNAMENull() && !String.IsNullOrEmpty(frmPkg.PRTNAME))
            {
                SelectCenter();
                sb.Append("Вибраний комплект бланків" + "\n");
                rtbResult.SelectedText = sb.ToString();
                sb.Length = 0;

                SelectBullet();
                sb.Append(frmPkg.PRTNAME);
                sb.Append(Environment.NewLine);
                rtbResult.SelectedText = sb.ToString();
                sb.Length = 0;
            }
        }

        /// <summary>
        /// Writes labels even when a value is null, so a missing pension office or insurance number
        /// shows as a label with nothing after it.
        /// </summary>
        private void FillRstDoc(StringBuilder sb)
        {
            SelectCenter();
            sb.Append("Пенсійний фонд" + "\n");
            rtbResult.SelectedText = sb.ToString();
            sb.Length = 0;

            SelectBullet();
            sb.Append("Управління: ");
            if (!orgDS.ORG[0].IsPFUNAMENull())
            {
                sb.Append(orgDS.ORG[0].PFUNAME);
            }
            sb.Append(Environment.NewLine);
            sb.Append("Реєстраційний код в ПФУ: ");
            if (!orgDS.ORG[0].IsINSURNUMNull())
            {
                sb.Append(orgDS.ORG[0].INSURNUM);
            }
            sb.Append(Environment.NewLine);
            rtbResult.SelectedText = sb.ToString();
            sb.Length = 0;

            if (ZvitClientInterface.Client.Globals.IsCurrFirmJur)
            {
                sb.Append("Категорія платника: ");

                // Looks up the payer category in the "hbpfu03" reference by CATPLATNUM. Inside
                // this branch the last argument always evaluates to 1.
                Dictionary<string, object> statDetail = FormZvitSpr.GetSprRecord("hbpfu03",
                                                                            orgDS.ORG[0].CATPLATNUM.ToString(),
                                                                            null,
                                                                            null,
                                                                            ZvitClientInterface.Client.Globals.IsCurrFirmJur ? 1 : 0);
                // The name is appended only when the returned record has more than one entry.
                // Otherwise the category label stays empty.
                if (statDetail.Count > 1)
                {
                    sb.Append(statDetail["NAME"].ToString());
                }
               
                sb.Append(Environment.NewLine);
                rtbResult.SelectedText = sb.ToString();
                sb.Length = 0;
            }

            SelectCenter();
            sb.Append("Додаткова інформація" + "\n");
            rtbResult.SelectedText = sb.ToString();
            sb.Length = 0;

            SelectBullet();
            sb.Append("Територіальний орган Державної податкової служби: ");
            if (!orgDS.ORG[0].IsTAXINSPNAMEFINNull())
            {
                sb.Append(orgDS.ORG[0].TAXINSPNAMEFIN);
            }
            sb.Append(Environment.NewLine);
            rtbResult.SelectedText = sb.ToString();
            sb.Length = 0;

            // Only legal entities get the activity, registration authority and territory code
            // lines. The registration authority line is left out entirely when TAXINSPNAME is
            // null.
            if (ZvitClientInterface.Client.Globals.IsCurrFirmJur)
            {
                sb.Append("Вид діяльності за КВЕД: ");
                sb.Append(orgDS.ORG[0].KVEDNAME);
                sb.Append(Environment.NewLine);
                if (!orgDS.ORG[0].IsTAXINSPNAMENull())
                {
                    sb.Append("Орган держ. реєстрації: ");
                    sb.Append(orgDS.ORG[0].TAXINSPNAME);
                    sb.Append(Environment.NewLine);
                }
                sb.Append("Код території КОАТУУ: ");
                sb.Append(orgDS.ORG[0].KOATYY);
                sb.Append(Environment.NewLine);
                rtbResult.SelectedText = sb.ToString();
                sb.Length = 0;
            }

        }

        /// <summary>
        /// For individuals, the EDRPOU column is shown as the tax number and NAME as the full name.
        /// No null checks are made on either value.
        /// </summary>
        private void FillFizBossName(StringBuilder sb)
        {
            SelectCenter();
            sb.Append("Загальні дані" + "\n");
            rtbResult.SelectedText = sb.ToString();
            sb.Length = 0;

            SelectBullet();
            sb.Append("ІПН: ");
            sb.Append(orgDS.ORG[0].EDRPOU);
            sb.Append(Environment.NewLine);
            sb.Append("ПІБ: ");
            sb.Append(orgDS.ORG[0].NAME);
            sb.Append(Environment.NewLine);
            rtbResult.SelectedText = sb.ToString();
            sb.Length = 0;

            SelectCenter();
            sb.Append("Юридична адреса" + "\n");
            rtbResult.SelectedText = sb.ToString();
            sb.Length = 0;

            SelectBullet();
            sb.Append(orgDS.ORGADR[0].FULLORGADR);
            sb.Append(Environment.NewLine);
            rtbResult.SelectedText = sb.ToString();
            sb.Length = 0;         
        }

        /// <summary>
        /// Only the plain Text is printed, so bold headings and centering do not reach the
        /// printout. The form closes only when Print returns true.
        /// </summary>
        private void uBtnPrint_Click(object sender, EventArgs e)
        {
            if (PrintTextManager.Print(rtbResult.Text))
            {
                this.Close();
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// The two fonts are not part of components, so they are released separately here when
        /// disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
            if (disposing)
            {
                boldFont?.Dispose();
                regularFont?.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// The cancel button carries DialogResult.Cancel, so clicking it closes the form when shown
        /// as a dialog. AcceptButton makes Enter trigger printing.
        /// </summary>
        private void InitializeComponent()
        {
            rtbResult = new System.Windows.Forms.RichTextBox();
            uBtnPrint = new DevExpress.XtraEditors.SimpleButton();
            uBtnCancel = new DevExpress.XtraEditors.SimpleButton();
            SuspendLayout();
            // 
            // rtbResult
            // 
            rtbResult.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            rtbResult.BackColor = System.Drawing.SystemColors.Control;
            rtbResult.Location = new System.Drawing.Point(12, 12);
            rtbResult.Name = "rtbResult";
            rtbResult.ReadOnly = true;
            rtbResult.Size = new System.Drawing.Size(653, 332);
            rtbResult.TabIndex = 7;
            rtbResult.Text = "";
            // 
            // uBtnPrint
            // 
            uBtnPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            uBtnPrint.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            uBtnPrint.Appearance.Options.UseFont = true;
            uBtnPrint.AutoWidthInLayoutControl = true;
            uBtnPrint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            uBtnPrint.Location = new System.Drawing.Point(509, 354);
            uBtnPrint.Name = "uBtnPrint";
            uBtnPrint.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            uBtnPrint.Size = new System.Drawing.Size(75, 23);
            uBtnPrint.TabIndex = 8;
            uBtnPrint.Text = "Друк";
            uBtnPrint.Click += uBtnPrint_Click;
            // 
            // uBtnCancel
            // 
            uBtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            uBtnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            uBtnCancel.Appearance.Options.UseFont = true;
            uBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            uBtnCancel.Location = new System.Drawing.Point(590, 354);
            uBtnCancel.Name = "uBtnCancel";
            uBtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            uBtnCancel.Size = new System.Drawing.Size(75, 23);
            uBtnCancel.TabIndex = 12;
            uBtnCancel.Text = "Скасувати";
            // 
            // FormOrgCardPrintPreview
            // 
            AcceptButton = uBtnPrint;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(677, 389);
            Controls.Add(uBtnPrint);
            Controls.Add(uBtnCancel);
            Controls.Add(rtbResult);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Name = "FormOrgCardPrintPreview";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Попередній перегляд";
            ResumeLayout(false);
        }
    }
}

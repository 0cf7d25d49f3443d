/*
 * Shows the last page of the organisation wizard. When activated, it fills a read-only rich text
 * box with a formatted summary of the organisation held by ManageOrgInstance, or with a backup
 * error passed to the constructor. CreateSheetSink stores the instance and the page to go back to.
 * Activate docks the control into the FormSheetMain in place of the prior page and builds the
 * summary, and NextSheet then finishes the wizard. GetFinalList and its two helpers write the text
 * block by block, switching between a centred bold heading style and a left regular style before
 * each insert.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using EvreTix.Doc;

namespace EvreTix.Org.Wizard
{
    [ToolboxItem(false), DesignTimeVisible(false)]
    public partial class UCWOFinal : UserControl, ISheetSinkProvider, ISheetSink
    //наверное последний мастер-бланк
    {
        /// <summary>
        /// The page that PreviousSheet reactivates; set by CreateSheetSink and may stay null.
        /// </summary>
        private ISheetSink previousSheet = null;
        private ManageOrgInstance orgInstance = null;
        /// <summary>
        /// Set only in Activate, so NextSheet must not run before Activate has.
        /// </summary>
        private FormSheetMain _ParentForm = null;
        /// <summary>
        /// Non-empty only through the string constructor; in backup mode it makes the page show
        /// this error and finish without setting CanSave.
        /// </summary>
        private string _StrBackupErrorStr = null;
        // The box keeps the font it is given, so the two heading styles are made once and freed in ReleaseResource.
        private System.Drawing.Font _BoldFont, _RegularFont;

        /// <summary>
        /// The print button gets the shared custom style unless the program runs in embedded
        /// interop mode.
        /// </summary>
        public UCWOFinal()
        {
            InitializeComponent();
            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.Embedded)
                Common.UI.CustomControls.SetButtonsStyle(new[] { ultraBtPrint });
        }
        public UCWOFinal(string errorStr)
            : this()
        {
            _StrBackupErrorStr = errorStr;
        }

        #region ISheetSinkProvider Members

        /// <summary>
        /// Only records the wizard state and the earlier page; nothing is drawn until Activate.
        /// </summary>
        ISheetSink ISheetSinkProvider.CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet)
        {
            previousSheet = prev_sheet;
            orgInstance = org_instance;

            return this;
        }

        #endregion

        #region ISheetSink Members

        /// <summary>
        /// In backup mode with an error, the wizard is marked finished and the call returns before
        /// CanSave is touched. Otherwise a null instance ends the call; with an instance, CanSave
        /// is set, and in backup mode the whole application then exits.
        /// </summary>
        void ISheetSink.NextSheet()
        {
            if (_ParentForm.OnlyBackupMode && !string.IsNullOrEmpty(_StrBackupErrorStr))
            {
                _ParentForm.OrgInstance.WizardFinished = true;
                return;
            }

            if (orgInstance == null)
                return;
            
            orgInstance.CanSave = true;
            if (_ParentForm.OnlyBackupMode)
                Application.Exit();
        }

        /// <summary>
        /// The earlier page gets this control's parent cast to FormSheetMain, which is null if the
        /// parent is any other control.
        /// </summary>
        void ISheetSink.PreviousSheet()
        {
            if (previousSheet == null)
                return;

            previousSheet.Activate(this.Parent as FormSheetMain);
        }

        /// <summary>
        /// Visibility and text are settled first; after that, the prior page is detached and this
        /// control is docked in its place.
        /// </summary>
        void ISheetSink.Activate(FormSheetMain parent_form)
        {
            lblBackup.Visible = parent_form.OnlyBackupMode;
            lblOrgWizard.Visible = !parent_form.OnlyBackupMode;

            if (orgInstance != null)
            {
                // The summary is built only outside backup mode and when the instance is not
                // limited to blanks. If orgInstance is null, the box keeps its designer
                // visibility.
                rtbResult.Visible = !parent_form.OnlyBackupMode && !orgInstance.OnlyBlanks;
                if (rtbResult.Visible)
                    GetFinalList();
            }
            // A backup error moves the backup label into the wizard heading's spot and shows the
            // error in the box, overriding the visibility set above.
            if(parent_form.OnlyBackupMode && !string.IsNullOrEmpty(_StrBackupErrorStr))
            {
                lblBackup.Location = lblOrgWizard.Location;
                rtbResult.Visible = true;
                rtbResult.SelectedText = _StrBackupErrorStr;
            }
            // Print is offered exactly when the text box is shown.
            ultraBtPrint.Visible = rtbResult.Visible;

            _ParentForm = parent_form;
            // Removes the first page control found on the form, skipping the UltraPanel header;
            // the break means only one page is detached.
            foreach (Control c in parent_form.Controls)
            {
                if (c is Infragistics.Win.Misc.UltraPanel)
                    continue;
                ISheetSink sheet_sink = c as ISheetSink;
                if (sheet_sink != null)
                {
                    c.Parent = null;
                    break;
                }
            }

            this.Parent = parent_form;
            this.Dock = DockStyle.Fill;
            // Backup mode passes false as the second flag, while the normal wizard passes true for
            // both.
            if (parent_form.OnlyBackupMode)
                parent_form.SetEnableOperation(true, false);
            else
                parent_form.SetEnableOperation(true, true);
            // The form's next button gets a new caption on this last page.
            parent_form.NextButtonText = "Готово";

            this.Show();
        }

        #endregion

        #region ISheetSinkProvider.PreviousSheet property

        ISheetSink ISheetSinkProvider.PreviousSheet
        {
            get { return previousSheet; }
        }
        #endregion
        /// <summary>
        /// Drops the references to the wizard objects, disposes the control, then frees the two
        /// cached heading fonts.
        /// </summary>
        public void ReleaseResource()
        {
            previousSheet = null;
            orgInstance = null;
            _ParentForm = null;
            this.Dispose();
            _BoldFont?.Dispose();
            _RegularFont?.Dispose();
        }

        /// <summary>
        /// Sets the style for the next SelectedText insert to centred bold. The bold font is built
        /// once, from whatever selection font is current on the first call, and reused afterwards.
        /// </summary>
        private void SelectCenter()
        {
            rtbResult.SelectionAlignment = HorizontalAlignment.Center;
            rtbResult.SelectionFont = _BoldFont ?? (_BoldFont = new System.Drawing.Font(rtbResult.SelectionFont, System.Drawing.FontStyle.Bold));
        }
        /// <summary>
        /// Same as SelectCenter, but left-aligned and regular, for the lines under each heading.
        /// </summary>
        private void SelectBullet()
        {
            rtbResult.SelectionAlignment = HorizontalAlignment.Left;
            rtbResult.SelectionFont = _RegularFont ?? (_RegularFont = new System.Drawing.Font(rtbResult.SelectionFont, System.Drawing.FontStyle.Regular));
        }
        /// <summary>
        /// Each block follows one pattern: pick a style, append lines to sb, assign sb to
        /// SelectedText so the text lands at the caret in that style, then clear sb with Length = 0
        /// for the next block. OrgDataTable must hold at least one row, since row 0 is read without
        /// a check.
        /// </summary>
        private void GetFinalList()
        {
            StringBuilder sb = new StringBuilder();

            // Legal entities get their code, names, address and management. A sole trader gets
            // FillFizBossName instead. If neither flag is set, the summary starts at the pension
            // fund block.
            if (orgInstance.IsJur)  //если юридическое лицо
            {
                SelectCenter();
                sb.Append("Загальні дані\n");
                this.rtbResult.SelectedText = sb.ToString();
                sb.Length = 0;
                SelectBullet();
                sb.Append("ЄДРПОУ: ");
                sb.Append(orgInstance.OrgDataTable[0].EDRPOU);
                sb.Append(Environment.NewLine);

                sb.Append("Повне найменування: ");
                sb.Append(orgInstance.OrgDataTable[0].NAME);
                sb.Append(Environment.NewLine);

                sb.Append("Скорочена назва: ");
                sb.Append(orgInstance.OrgDataTable[0].SHORTNAME);
                sb.Append(Environment.NewLine);
                this.rtbResult.SelectedText = sb.ToString();
                sb.Length = 0;

                SelectCenter();
                sb.Append("Юридична адреса\n");
                this.rtbResult.SelectedText = sb.ToString();
                sb.Length = 0;
                SelectBullet();
                sb.Append(orgInstance.JurAddr);
                sb.Append(Environment.NewLine);

                this.rtbResult.SelectedText = sb.ToString();
                sb.Length = 0;

                SelectCenter();
                sb.Append("Керівництво\n");
                this.rtbResult.SelectedText = sb.ToString();
                sb.Length = 0;
                SelectBullet();
                sb.Append("ІПН керівника установи: ");
                sb.Append(orgInstance.OrgDataTable[0].LEADINDTAX);
                sb.Append(Environment.NewLine);

                sb.Append("ПІБ керівника установи: ");
                sb.Append(orgInstance.OrgDataTable[0].LEADFIO);
                sb.Append(Environment.NewLine);
                this.rtbResult.SelectedText = sb.ToString();
                sb.Length = 0;
            }
            else if (orgInstance.IsFiz) //если физ. лицо - предприниматель
            {
                FillFizBossName(sb);
            }

            FillRstDoc(sb);

            // MailTable[0] is read only when HasEmail is set, so that flag must imply the table
            // has a row.
            if (orgInstance.HasEmail)
            {
                SelectCenter();
                sb.Append("Електрона адреса для прийому та відправки пошти\n");
                this.rtbResult.SelectedText = sb.ToString();
                sb.Length = 0;
                SelectBullet();
                sb.Append(orgInstance.MailTable[0].EMAIL);
                sb.Append(Environment.NewLine);
                this.rtbResult.SelectedText = sb.ToString();
                sb.Length = 0;
            }
            //комплект бланков
            if (orgInstance.FormPackageTable.Count > 0 && !orgInstance.FormPackageTable[0].IsPRTNAMENull() && !string.IsNullOrEmpty(orgInstance.FormPackageTable[0].PRTNAME))
            {
                // Reached only when the package table has a first row whose name is neither null
                // nor empty.
                SelectCenter();
                sb.Append("Вибраний комплект бланків\n");
                this.rtbResult.SelectedText = sb.ToString();
                sb.Length = 0;
                SelectBullet();
                sb.Append(orgInstance.FormPackageTable[0].PRTNAME);
                sb.Append(Environment.NewLine);
                this.rtbResult.SelectedText = sb.ToString();
                sb.Length = 0;
            }
        }
        /// <summary>
        /// Writes the pension fund and additional-information blocks shared by both kinds of
        /// organisation. The payer category, activity code and territory code lines are left out
        /// for sole traders.
        /// </summary>
        private void FillRstDoc(StringBuilder sb)
        {
            SelectCenter();
            sb.Append("Пенсійний фонд\n");
            this.rtbResult.SelectedText = sb.ToString();
            sb.Length = 0;
            SelectBullet();
            sb.Append("Управління: ");
            // An empty TELDANEX name leaves only the label.
            if (!string.IsNullOrEmpty(orgInstance.TELDANEXCodeName))
                sb.Append(orgInstance.TELDANEXCodeName);
            sb.Append(Environment.NewLine);

            sb.Append("Реєстраційний код в ПФУ: ");
            // A null registration code leaves only the label, as with the office name above.
            if (!orgInstance.OrgDataTable[0].IsINSURNUMNull())
                sb.Append(orgInstance.OrgDataTable[0].INSURNUM);
            sb.Append(Environment.NewLine);
            this.rtbResult.SelectedText = sb.ToString();
            sb.Length = 0;

            if (!orgInstance.IsFiz)
            {
                sb.Append("Категорія платника: ");
                sb.Append(orgInstance.PayerCat);
                sb.Append(Environment.NewLine);
                this.rtbResult.SelectedText = sb.ToString();
                sb.Length = 0;
            }

            SelectCenter();
            sb.Append("Додаткова інформація\n");
            this.rtbResult.SelectedText = sb.ToString();
            sb.Length = 0;
            SelectBullet();
            sb.Append("Територіальний орган Державної податкової служби: ");
            sb.Append(orgInstance.TaxInsp);
            sb.Append(Environment.NewLine);


            this.rtbResult.SelectedText = sb.ToString();
            sb.Length = 0;

            if (!orgInstance.IsFiz)
            {
                sb.Append("Вид діяльності за КВЕД: ");
                sb.Append(orgInstance.KVED);
                sb.Append(Environment.NewLine);
                sb.Append("Код території КОАТУУ: ");
                sb.Append(orgInstance.KOATUU);
                sb.Append(Environment.NewLine);
                this.rtbResult.SelectedText = sb.ToString();
                sb.Length = 0;
            }
        }
        /// <summary>
        /// For a sole trader, the EDRPOU and NAME columns of the first row are shown under the
        /// tax-number and full-name labels.
        /// </summary>
        private void FillFizBossName(StringBuilder sb)
        {
            SelectCenter();
            sb.Append("Загальні дані\n");
            this.rtbResult.SelectedText = sb.ToString();
            sb.Length = 0;
            SelectBullet();
            sb.Append("ІПН: ");
            sb.Append(orgInstance.OrgDataTable[0].EDRPOU);
            sb.Append(Environment.NewLine);

            sb.Append("ПІБ: ");
            sb.Append(orgInstance.OrgDataTable[0].NAME);
            sb.Append(Environment.NewLine);

            this.rtbResult.SelectedText = sb.ToString();
            sb.Length = 0;

            SelectCenter();
            sb.Append("Юридична адреса\n");
            this.rtbResult.SelectedText = sb.ToString();
            sb.Length = 0;
            SelectBullet();
            sb.Append(orgInstance.JurAddr);
            sb.Append(Environment.NewLine);

            this.rtbResult.SelectedText = sb.ToString();
            sb.Length = 0;
        }

        /// <summary>
        /// RichTextBox.Text returns plain text, so the heading styles are not carried into the
        /// printout.
        /// </summary>
        private void ultraBtPrint_Click(object sender, EventArgs e)
        {
            PrintTextManager.Print(this.rtbResult.Text);
        }
    }
}

/*
 * Edits one person record in a modal card. CallPersonEdit binds the form to the passed
 * DataRowView, loads that person's special-experience rows into dt (shown through expBS in the
 * grid) and the signature image, then shows the dialog. Load binds every editor to
 * dtbindingSource. Edits are tracked through hasChanges, pending changes in dt and _ImageUpdated.
 * On closing, SaveForm validates the card (mostly in CheckTin), writes the person, then the
 * experience rows and the image; the last two need the CODE the person save returns. After the
 * dialog closes, any edit still pending on the row is cancelled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface.Client;
using System.Text.RegularExpressions;

using MELVILIA.Config;
using ZvitInterface;
using ZvitData;
using System.Text;
using Infragistics.Win;
using Common.UI;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using MELVILIA.Report.Control;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace EvreTix.Spr.Persons
{
    public partial class PersonEdit : ZvitClientInterface.FormZBase
    {
        #region Field

        /// <summary>
        /// Settings helper built in the constructor for the "PHYSPERSONS" table; its InitControls
        /// runs in Load only after all bindings are in place.
        /// </summary>
        private SprSettings sprSettings;

        /// <summary>
        /// Identifier as loaded, or as last sent by the refresh button. CheckTin runs the firm-wide
        /// duplicate query only when the typed identifier differs from it, and ubntAddPerson_Click
        /// empties it so a new person is always checked.
        /// </summary>
        string old_tin;
        /// <summary>
        /// Personnel number as loaded, 0 when the column is null or DBNull; SaveForm looks for a
        /// clash only when the entered number differs from it.
        /// </summary>
        int old_tn;

        /// <summary>
        /// Set by CallPersonEdit. In Load, ReadOnly only makes the identifier editor read-only; the
        /// other controls stay editable.
        /// </summary>
        private EFormType formType;

        /// <summary>
        /// Created in code and placed over utxtDocSeries; utxtDoc_ValueChanged shows exactly one of
        /// the two.
        /// </summary>
        private UltraTextEditor utxtUnzr;

        /// <summary>
        /// Special-experience rows of the current person, replaced by RefreshExp and bound through
        /// expBS. Its pending changes count as unsaved edits in FormClosing, and SaveForm sends
        /// them.
        /// </summary>
        private  PersonDS.PHYSPERSONSEXPDataTable dt;
        /// <summary>
        /// Set by the first control-to-row write (BindingComplete) and by a refused CheckTin in
        /// SaveForm; cleared after a successful save.
        /// </summary>
        private bool hasChanges = false;
        /// <summary>
        /// Bitmap shown in the picture box and owned by the form. ImagesDispose, ubDelPic_Click and
        /// Dispose release it.
        /// </summary>
        private Bitmap _SignImage = null;
        /// <summary>
        /// True once a picture was chosen or deleted. It makes FormClosing treat the card as
        /// changed and makes SaveImage send data; it is reset after sending.
        /// </summary>
        private bool _ImageUpdated = false;
        /// <summary>
        /// Raw bytes of the signature as loaded or chosen; null when the person has none or after
        /// deletion.
        /// </summary>
        private byte[] _ImageData = null;
        /// <summary>
        /// PNG bytes of the binarized signature. Only ProcessChooseImage fills them, and they are
        /// sent together with _ImageData.
        /// </summary>
        private byte[] _ImageDataBinarized = null;

        /// <summary>
        /// Write-only switch, set from the CallPersonEdit initializer, that shows or hides the
        /// add-another button.
        /// </summary>
        private bool isAddNewBtnVisible { set { ubntAddPerson.Visible = value; } }

        #endregion

        #region Init

        public PersonEdit()
        {
            InitializeComponent();

            // Outside MELVILIA interop mode these four buttons get the shared custom style; ubtnOk
            // is not among them.
            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.MELVILIA)
            {
                Common.UI.CustomControls.SetButtonsStyle(ubntAddPerson, ubtnCancel, ubDelPic, ubtnRefreshINDANI);
            }

            // The record-number editor copies location, size and tab index from the series editor,
            // so both share one slot in the document group. The 14-character limit matches the
            // exact length CheckUnzr requires.
            utxtUnzr = new UltraTextEditor();
            this.utxtUnzr.Location = this.utxtDocSeries.Location;
            this.utxtUnzr.Name = "utxtUnzr";
            this.utxtUnzr.Size = this.utxtDocSeries.Size;
            this.utxtUnzr.TabIndex = this.utxtDocSeries.TabIndex;
            this.utxtUnzr.MaxLength = 14;
            this.utxtUnzr.Visible = false;
            this.ultraGroupBox2.Controls.Add((utxtUnzr));

            // The sex combo gets a flat, non-themed look only outside MELVILIA mode.
            if (Globals.InteropMode != ZvitInterface.PrgInteropMode.MELVILIA)
            {
                uceSex.UseAppStyling = false;
                uceSex.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                uceSex.Font = new System.Drawing.Font("Verdana", 9F);
                uceSex.Appearance.BackColor = System.Drawing.Color.Cornsilk;
                uceSex.Appearance.BorderColor = System.Drawing.Color.Gray;
                uceSex.ButtonAppearance.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
                uceSex.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.None;
                uceSex.Appearance.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
                uceSex.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            }

            // Toolbar images are replaced first by the old scheme, then by the resource names
            // mapped in _customRes.
            ZvitClientInterface.MenuUtils.ChangeImagesForToolBarOld(uToolBar, false);
            ZvitClientInterface.MenuUtils.ChangeImagesForToolBar(uToolBar, _customRes, false);

            sprSettings = new SprSettings(this, "PHYSPERSONS");
            new ZvitClientInterface.Utils().InitF4Spr(this);

            // Enables the use-phone and use-email boxes from the editors' contents at construction
            // time; after that, utxtMobTel_ValueChanged and utxtEmail_ValueChanged keep them in
            // step.
            if (utxtPhone.Value != null)
            {
                uchUseMobilePhone.Enabled = true;
            }
            if (utxtEmail.Text.Length > 0)
            {
                ucUseEmail.Enabled = true;
            }
        }

        /// <summary>
        /// Maps the toolbar tool keys btnDel and btnAdd to the image resource names passed to
        /// ChangeImagesForToolBar.
        /// </summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>
                                         {
                                            {"btnDel", "delete_item"},
                                            {"btnAdd", "add_item"},
                                         };

        /// <summary>
        /// Opens the card with the add-another button shown and the normal form type.
        /// </summary>
        public static bool CallPersonEdit(DataRowView drv)
        {
            return CallPersonEdit(drv, true, EFormType.Normal);
        }

        /// <summary>
        /// Same as above with the normal form type, letting the caller hide the add-another button.
        /// </summary>
        public static bool CallPersonEdit(DataRowView drv, bool isAddNew)
        {
            return CallPersonEdit(drv, isAddNew, EFormType.Normal);
        }

      
        /// <summary>
        /// The nested initializer assigns DataSource on the existing dtbindingSource, so Current is
        /// the passed row before RefreshExp and LoadImage read its CODE. The grid columns can be
        /// configured only after RefreshExp, because they come from the table bound through expBS.
        /// </summary>
        public static bool CallPersonEdit(DataRowView drv, bool isAddNew, EFormType formType)
        {
            bool retVal = false;
            PersonEdit frm = new PersonEdit
            {
                dtbindingSource =
                                {
                                    DataSource = drv
                                },
                isAddNewBtnVisible = isAddNew,
                formType = formType,
            };

            frm.RefreshExp();
            // Key columns stay hidden. SaveForm fills PERSCODE; the PFUNUM lookup fills
            // PFUEXPCODE.
            frm.ugExp.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
            frm.ugExp.DisplayLayout.Bands[0].Columns["PERSCODE"].Hidden = true;
            frm.ugExp.DisplayLayout.Bands[0].Columns["PFUEXPCODE"].Hidden = true;


            frm.ugExp.DisplayLayout.Bands[0].Columns["DATEBEG"].Header.Caption = "Початок";
            frm.ugExp.DisplayLayout.Bands[0].Columns["DATEBEG"].Width = 110;

            frm.ugExp.DisplayLayout.Bands[0].Columns["DATEEND"].Header.Caption = "Закінчення";
            frm.ugExp.DisplayLayout.Bands[0].Columns["DATEEND"].Width = 120;

            frm.ugExp.DisplayLayout.Bands[0].Columns["PFUNUM"].Header.Caption = "Підстава";
            // PFUNUM can't be typed into. ActivateOnly plus an edit button leaves
            // ugExp_ClickCellButton as the only way in, and it fills number, code and name
            // together.
            frm.ugExp.DisplayLayout.Bands[0].Columns["PFUNUM"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            frm.ugExp.DisplayLayout.Bands[0].Columns["PFUNUM"].CellActivation = Activation.ActivateOnly;
            frm.ugExp.DisplayLayout.Bands[0].Columns["PFUNUM"].Header.VisiblePosition = 0;
            frm.ugExp.DisplayLayout.Bands[0].Columns["PFUNUM"].CellButtonAppearance.ImageBackground = global::EvreTix.Properties.Resources.Dots;
            frm.ugExp.DisplayLayout.Bands[0].Columns["PFUNUM"].Width = 100;

            // Visible order becomes basis, start date, end date; the other visible columns keep
            // their own positions.
            frm.ugExp.DisplayLayout.Bands[0].Columns["DATEBEG"].Header.VisiblePosition = 1;
            frm.ugExp.DisplayLayout.Bands[0].Columns["DATEEND"].Header.VisiblePosition = 2;

            frm.ugExp.DisplayLayout.Bands[0].Columns["PFUNAME"].Hidden = true;
            frm.ugExp.DisplayLayout.Bands[0].Columns["DATEBEG"].Style = ColumnStyle.Date;
            frm.ugExp.DisplayLayout.Bands[0].Columns["DATEEND"].Style = ColumnStyle.Date;
            frm.ugExp.DisplayLayout.Bands[0].Columns["DATEBEG"].Format = "dd.MM.yyyy";
            frm.ugExp.DisplayLayout.Bands[0].Columns["DATEEND"].Format = "dd.MM.yyyy";

            frm.ugExp.DisplayLayout.Bands[0].Columns["DT_NAK"].Style = ColumnStyle.Date;
            frm.ugExp.DisplayLayout.Bands[0].Columns["DT_NAK"].Format = "dd.MM.yyyy";
            frm.ugExp.DisplayLayout.Bands[0].Columns["DT_NAK"].Header.Caption = "Дата наказу";
            frm.ugExp.DisplayLayout.Bands[0].Columns["DT_NAK"].Width = 120;

            frm.ugExp.DisplayLayout.Bands[0].Columns["NUM_NAK"].Header.Caption = "№ наказу";
            frm.ugExp.DisplayLayout.Bands[0].Columns["NUM_NAK"].MaxLength = 8;

            // Loaded before ShowDialog, so the picture box or the "missing" label is already set
            // when the form appears.
            frm.LoadImage();

            // Blocks until the form closes. Load binds the controls in the meantime, and
            // FormClosing saves or discards.
            frm.ShowDialog();
            // Any edit left pending after the dialog closes is discarded. A save already done in
            // FormClosing has committed its changes by this point. The bindings are suspended first: Mono's CancelEdit
            // pushes the row back to the controls, and a new person's row it cancels is removed (RowNotInTableException).
            frm.dtbindingSource.SuspendBinding();
            frm.dtbindingSource.CancelEdit();
            frm.Dispose();

            return retVal;
        }

        private void PersonEdit_Load(object sender, EventArgs e)
        {
            // Item values 0 and 1 line up with the indexes, so SelectedIndex 0 means male
            // throughout CheckTin and CheckUnzr, and the bound SEX column holds the same value.
            uceSex.Items.Add(0, "чоловіча");
            uceSex.Items.Add(1, "жіноча");
            uceSex.SelectedIndex = 0;

            // Each binding goes through dtbindingSource to the current row. The true argument
            // turns on formatting, which also governs how DBNull values are shown and written
            // back.
            ucbUKR.DataBindings.Add("Checked", dtbindingSource, "UKR_GROMAD", true);
            utxtINN.DataBindings.Add("Text", dtbindingSource, "NUM", true);
            utxtLName.DataBindings.Add("Text", dtbindingSource, "LASTNAME", true);
            utxtFName.DataBindings.Add("Text", dtbindingSource, "FIRSTNAME", true);
            utxtMName.DataBindings.Add("Text", dtbindingSource, "MIDDLENAME", true);
            uceSex.DataBindings.Add("Value", dtbindingSource, "SEX", true);
            udteBirthdate.DataBindings.Add("Value", dtbindingSource, "BIRTHDATE", true);
            utxtTaxInsp.DataBindings.Add("Text", dtbindingSource, "TAXINSPNAME", true);
            utxtPhone.DataBindings.Add("Text", dtbindingSource, "NUMTEL", true);
            utxtAddress.DataBindings.Add("Text", dtbindingSource, "ADDR", true);
            udteAdd.DataBindings.Add("Value", dtbindingSource, "DATEADD", true);
            udteEnd.DataBindings.Add("Value", dtbindingSource, "DATEEND", true);
            ucheNotUsed.DataBindings.Add("Checked", dtbindingSource, "NOTUSED", true);
            utxtDoc.DataBindings.Add("Text", dtbindingSource, "DOCNAME", true);
            utxtDocSeries.DataBindings.Add("Text", dtbindingSource, "SERDOC", true);
            utxtDocNum.DataBindings.Add("Text", dtbindingSource, "NUMDOC", true);
            utxtDocWhoGive.DataBindings.Add("Text", dtbindingSource, "VYDDOC", true);
            udteWhenGive.DataBindings.Add("Value", dtbindingSource, "DATEDOC", true);
            ucheSPD.DataBindings.Add("Checked", dtbindingSource, "SPD", true);
            ucheSPFU.DataBindings.Add("Checked", dtbindingSource, "SPFU", true);
            ucheWOFree.DataBindings.Add("Checked", dtbindingSource, "WOFEE", true);
            ucheWorkBook.DataBindings.Add("Checked", dtbindingSource, "WORKBOOK", true);
            utxtEmail.DataBindings.Add("Text", dtbindingSource, "EMAIL", true);
            utxtMobTel.DataBindings.Add("Text", dtbindingSource, "MOBTEL", true);
            uchUseMobilePhone.DataBindings.Add("Checked", dtbindingSource, "USEMOB", true);
            utxtDepartment.DataBindings.Add("Text", dtbindingSource, "DEPNAME", true);
            ucUseEmail.DataBindings.Add("Checked", dtbindingSource, "USEEMAIL", true);
            ucheNRC.DataBindings.Add("Checked", dtbindingSource, "NRC", true);
            uteTn.DataBindings.Add("Value", dtbindingSource, "TN", true);
            // The record number stays bound to UNIQEDR even while its editor is hidden.
            utxtUnzr.DataBindings.Add("Text", dtbindingSource, "UNIQEDR", true);
            // Mono's BindingSource does not pass on its bindings' BindingComplete, which marks the card changed (else OK
            // closed a new person's card unsaved, and the closing CancelEdit read back the removed new row)
            foreach (Binding binding in dtbindingSource.CurrencyManager.Bindings)
                binding.BindingComplete += dtbindingSource_BindingComplete;

            sprSettings.InitControls();

            // Snapshots are taken after binding, so they hold the stored identifier and personnel
            // number; a null or DBNull TN becomes 0.
            old_tin = utxtINN.Text;
            if(uteTn.Value==DBNull.Value || uteTn.Value==null)  {old_tn = 0;}
            else
            {old_tn = Convert.ToInt32(uteTn.Value);}

            // Only the identifier is locked in read-only mode.
            if (formType == EFormType.ReadOnly)
            {
                utxtINN.ReadOnly = true;
            }
        }

        #endregion

        #region UltraTextEditors

        /// <summary>
        /// "show" opens the tax-inspection directory on the stored number. When the returned
        /// dictionary has more than one entry, the trimmed number and the name are copied into the
        /// row. Any other key (the X button) clears both columns. The editor is read-only, so these
        /// buttons are the only way to change it.
        /// </summary>
        private void utxtTaxInsp_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (dtbindingSource.Current != null)
            {
                DataRowView drv = (DataRowView)dtbindingSource.Current;
                if (e.Button.Key == "show")
                {
                    string tin = string.Empty;
                    if (drv["TAXINSPNUM"] != DBNull.Value)
                    {
                        tin = drv["TAXINSPNUM"].ToString();
                    }
                    Dictionary<string, object> dict = FormZvitSpr.GetRecord("hbtaxinsp", tin);
                    if (dict.Count > 1)
                    {
                        drv["TAXINSPNUM"] = dict["NUM"].ToString().Trim();
                        drv["TAXINSPNAME"] = dict["NAME"];

                        utxtTaxInsp.Text = dict["NAME"].ToString();
                    }
                }
                else
                {
                    drv["TAXINSPNUM"] = DBNull.Value;
                    drv["TAXINSPNAME"] = DBNull.Value;
                    utxtTaxInsp.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same pattern for the identity document; DOCCODE is read as a long, and 0 is passed when
        /// it is empty. IsIDcard reads the name text, so the chosen document decides whether the
        /// series or the record-number editor shows.
        /// </summary>
        private void utxtDoc_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (dtbindingSource.Current != null)
            {
                DataRowView drv = (DataRowView)dtbindingSource.Current;
                if (e.Button.Key == "show")
                {
                    long hbdoc = 0;
                    if (drv["DOCCODE"] != DBNull.Value)
                    {
                        hbdoc = Convert.ToInt64(drv["DOCCODE"]);
                    }
                    Dictionary<string, object> dict = FormZvitSpr.GetRecord("hbdocs", hbdoc);
                    if (dict.Count > 1)
                    {
                        drv["DOCCODE"] = dict["CODE"];
                        drv["DOCNAME"] = dict["NAME"];

                        utxtDoc.Text = dict["NAME"].ToString();
                    }
                }
                else
                {
                    drv["DOCCODE"] = DBNull.Value;
                    drv["DOCNAME"] = DBNull.Value;
                    utxtDoc.Text = string.Empty;
                }
            }
        }

        #endregion

        #region Buttons

        /// <summary>
        /// Saves the current person first. Only on success is a new row added to the same DataView
        /// with zero flags, null dates and citizenship set, and the form rebound to it. dt is
        /// emptied and old_tin cleared, so the new person starts with no experience rows and gets a
        /// full duplicate check.
        /// </summary>
        private void ubntAddPerson_Click(object sender, EventArgs e)
        {
            if (SaveForm())
            {
                // DataView.AddNew returns a row in edit mode. It joins the table once its edit
                // ends, which EndEdit in SaveForm does.
                DataRowView newview = (dtbindingSource.Current as DataRowView).DataView.AddNew();

                newview["IDORG"] = Globals.CurrentFirm;
                newview["NOTUSED"] = 0;
                newview["SPD"] = 0;
                newview["SPFU"] = 0;
                newview["WORKBOOK"] = 0;
                newview["WOFEE"] = 0;
                newview["BIRTHDATE"] = DBNull.Value;
                newview["DATEADD"] = DBNull.Value;
                newview["DATEEND"] = DBNull.Value;
                newview["DATEDOC"] = DBNull.Value;
                newview["UKR_GROMAD"] = 1;
                dtbindingSource.DataSource = newview;
                dt.Clear();
                old_tin = string.Empty;
            }
        }

        /// <summary>
        /// Returns true only after the person, the experience rows and the image have all been
        /// written. The order matters: UpdatePerson returns the CODE, and both PERSCODE on the
        /// experience rows and SaveImage need it. A validation failure returns false and leaves the
        /// row in edit.
        /// </summary>
        private bool SaveForm()
        {
            bool retVal = false;
            if (!CheckTin())
            {
                // retVal is still false here, so this sets hasChanges to true and keeps the card
                // marked dirty after a refused save.
                hasChanges = retVal == false;
                return retVal;
            }

			// The mobile number goes to PhoneCheck even when empty, while the e-mail is checked
			// only when something was entered.
			if (!EvreTix.Org.OrgFunc.PhoneCheck(utxtMobTel.Text))
			{
				ZvitClientInterface.MsgBox.Show("Неправильний формат номеру мобільного телефону",
					Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				utxtMobTel.Focus();
				return false;
			}
			if (utxtEmail.Text != string.Empty && !EvreTix.Org.OrgFunc.EMailCheck(utxtEmail.Text))
			{
				ZvitClientInterface.MsgBox.Show(EvreTix.Properties.Resources.WrongEmailConfig,
					Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				utxtEmail.Focus();
				return false;
			}

            // Looks for a clash only when a number is entered and differs from the loaded one.
            // Example: loaded 5, entered 7, and another person in the firm has TN 7, so the save
            // stops with focus on the number. Re-entering 5 skips the lookup.
            if (uteTn.Value != DBNull.Value && uteTn.Value != null && old_tn != Convert.ToInt32(uteTn.Value) && GetIPNByTN(Convert.ToInt32(uteTn.Value)) != string.Empty)
            {
                ZvitClientInterface.MsgBox.Show(string.Format("Табельний номер {0} вже існує", uteTn.Value), Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                uteTn.Focus();
                return false;
            }
            if (dtbindingSource.Current != null)
            {
                // NAME is rebuilt from the row's last, first and middle names joined by spaces.
                // Setting Length to 302 pads shorter text with '\0' characters and cuts longer
                // text; the Trim then strips the padding and edge spaces. Example: "A", "B" and an
                // empty middle name give "A B".
                DataRowView drv = dtbindingSource.Current as DataRowView;
                StringBuilder sb = new StringBuilder();
                sb.Append(drv["LASTNAME"]);
                sb.Append(" ");
                sb.Append(drv["FIRSTNAME"]);
                sb.Append(" ");
                sb.Append(drv["MIDDLENAME"]);
                sb.Length = 100 + 100 + 100 + 2;
                drv["NAME"] = sb.ToString().Trim(' ', '\0');
                sb.Length = 0;
            }
            // EndEdit commits the bound control values into the row so GetChanges sees them.
            // UpdatePerson receives only changed rows, its returned CODE is written back, and
            // AcceptChanges then marks the table clean.
            dtbindingSource.EndEdit();
            (dtbindingSource.Current as DataRowView).Row["CODE"] = iPersonSpr.UpdatePerson((dtbindingSource.Current as DataRowView).DataView.Table.GetChanges()
                                                                                                            as PersonDS.PHYSPERSONSDataTable);
            (dtbindingSource.Current as DataRowView).DataView.Table.AcceptChanges();

            // The CODE just returned, reused below for the TN lookup and stamped on every
            // experience row.
            long id = Convert.ToInt64((dtbindingSource.Current as DataRowView)["CODE"]);

            // The firm's persons are reloaded to copy back the TN stored for this CODE; the [0]
            // index needs that row in the reloaded list. The second AcceptChanges keeps this copy
            // from leaving the row modified.
            PersonDS.PHYSPERSONSDataTable persons_dt = iPersonSpr.GetPersons(Globals.CurrentFirm);
            (dtbindingSource.Current as DataRowView).Row["TN"] = persons_dt.Select(string.Format("CODE = {0}", id))[0]["TN"];

            (dtbindingSource.Current as DataRowView).DataView.Table.AcceptChanges();

            // Commits a grid row still being edited into dt before PERSCODE is stamped. Deleted
            // rows are skipped because their fields can't be written, but UpdatePersonsExp still
            // receives them.
            expBS.EndEdit();
            foreach (DataRow row in dt.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    row["PERSCODE"] = id;
                }
            }
            iPersonSpr.UpdatePersonsExp(dt);
            // Runs last because it keys the image by the CODE obtained above.
            SaveImage();
            retVal = true;
            hasChanges = retVal == false;
            return retVal;
        }

        // Метод по пошуку ІПН по таб. № в таблиці 
        private string GetIPNByTN(int currTn)
        {
            // Each call queries all persons of the current firm. It returns the NUM of the first
            // one with this TN, or an empty string when no person has it.
            PersonDS.PHYSPERSONSDataTable dtPersons = iPersonSpr.GetPersons(Globals.CurrentFirm);
            DataRow[] arrRows = dtPersons.Select($"TN = {currTn}");

            if (arrRows.Length > 0)
            {
                return arrRows[0]["NUM"].ToString();
            }
            else
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// Runs the full CheckTin validation, then sends the names, the new and previous
        /// identifiers and the employment dates to the personification provider.
        /// </summary>
        private void ubtnRefreshINDANI_Click(object sender, EventArgs e)
        {
            if (!CheckTin())
            {
                return;
            }
            if (dtbindingSource.Current == null)
            {
                return;
            }

            string TIN = this.utxtINN.Text;

            IPFU PersonificationProvider = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IPFU)) as IPFU;

            // An empty date, or one not later than 1899-01-01, is sent as 1899-01-01.
            DateTime dateBeggin = new DateTime(1899, 1, 1);
            DateTime dateEnd = new DateTime(1899, 1, 1);
            if (udteAdd.Value != null)
            {
                if (Convert.ToDateTime(udteAdd.Value) > dateBeggin)
                {
                    dateBeggin = Convert.ToDateTime(udteAdd.Value);
                }
            }
            if (udteEnd.Value != null)
            {
                if (Convert.ToDateTime(udteEnd.Value) > dateEnd)
                {
                    dateEnd = Convert.ToDateTime(udteEnd.Value);
                }
            }

            PersonificationProvider.UpdatePersonification(Globals.CurrentFirm, this.utxtLName.Text,
                this.utxtFName.Text, this.utxtMName.Text, TIN, this.old_tin, dateBeggin, dateEnd);
            // A later CheckTin treats the identifier just sent as the old one and skips its
            // duplicate query.
            old_tin = TIN;

        }

        /// <summary>
        /// Checks the whole card, not only the identifier: required names, date ranges, letters in
        /// the full name, identifier format, duplicates in the firm, complete experience rows, the
        /// checksum, birth date and sex of a 10-digit identifier, and an ID card's record number.
        /// Hard errors return false. Warnings ask Yes/No, and No lets the check go on. Returns
        /// false when there is no current row.
        /// </summary>
        private bool CheckTin()
        {
            if (dtbindingSource.Current != null)
            {
                // Weights for the first nine characters of a 10-character identifier, used by the
                // checksum below.
                byte[] _koef = new byte[] { 10, 5, 7, 9, 4, 6, 10, 5, 7 };
                int sum = 0;

                string id = utxtINN.Text;
                int currentPeopleID = Convert.ToInt32((dtbindingSource.Current as DataRowView)["CODE"]);

                // Required fields are checked here as well because a save can start from
                // FormClosing on Yes without passing through ubtnOk_Click.
                if (string.IsNullOrEmpty(id))
                {
                    ZvitClientInterface.MsgBox.Show("Поле \"Ідентифікаційний номер\" обов'язкове для заповнення!",
                        Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (string.IsNullOrEmpty(this.utxtLName.Text))
                {
                    ZvitClientInterface.MsgBox.Show("Поле \"Прізвище\" обов'язкове для заповнення!",
                        Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (string.IsNullOrEmpty(this.utxtFName.Text))
                {
                    ZvitClientInterface.MsgBox.Show("Поле \"Ім'я\" обов'язкове для заповнення!",
                        Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Birth and issue dates may not be in the future, and hiring may not come after
                // dismissal. A null date skips its check.
                if (this.udteBirthdate.Value != null)
                {
                    if (Convert.ToDateTime(this.udteBirthdate.Value) > DateTime.Now)
                    {
                        ZvitClientInterface.MsgBox.Show("Дата народження не може бути більше поточної дати",
                            Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.udteBirthdate.Focus();
                        return false;
                    }
                }

                if ((this.udteAdd.Value != null) && (this.udteEnd.Value != null))
                {
                    if (Convert.ToDateTime(this.udteAdd.Value) > Convert.ToDateTime(this.udteEnd.Value))
                    {
                        ZvitClientInterface.MsgBox.Show("Дата прийняття на роботу не може бути більше дати звільнення",
                            Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.udteAdd.Focus();
                        return false;
                    }
                }

                if (this.udteWhenGive.Value != null)
                {
                    if (Convert.ToDateTime(this.udteWhenGive.Value) > DateTime.Now)
                    {
                        ZvitClientInterface.MsgBox.Show("Дата видачі документа не може бути більше поточної дати",
                            Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.udteWhenGive.Focus();
                        return false;
                    }
                }

                // The full name is checked character by character. Letters in the а–я and А–Я
                // ranges pass except ы, э, ъ, ё and their capitals, and the characters in
                // whiteSpecificSymb pass too. Any other character, such as a Latin letter or a
                // digit, rejects the whole name. Example: "Петренко-Іваненко О." passes.
                StringBuilder pib = new StringBuilder();
                pib.Append(this.utxtLName.Text);
                pib.Append(" ");
                pib.Append(this.utxtFName.Text);
                pib.Append(" ");
                pib.Append(this.utxtMName.Text);

                string pibString = pib.ToString();
                pib.Length = 0;

                for (int i = 0; i < pibString.Length; i++)
                {
                    if (pibString[i] >= 'а' && pibString[i] <= 'я'
                        && pibString[i] != 'ы' && pibString[i] != 'э' && pibString[i] != 'ъ' && pibString[i] != 'ё')
                    {
                        continue;
                    }
                    if (pibString[i] >= 'А' && pibString[i] <= 'Я'
                        && pibString[i] != 'Ы' && pibString[i] != 'Э' && pibString[i] != 'Ъ' && pibString[i] != 'Ё')
                    {
                        continue;
                    }

                    char[] whiteSpecificSymb = new char[] { ' ', 'І', 'і', 'Ї', 'ї', 'Є', 'є', 'Ґ', 'ґ', '\'', '`', '‘', '\u0092', '’', '-', '.'};

                    if (Array.IndexOf(whiteSpecificSymb, pibString[i]) != -1)
                    {
                        continue;
                    }
                    ZvitClientInterface.MsgBox.Show("В П.І.Б. \"" + pibString + "\" допустимі лише українські літери",
                        Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // The identifier may be 9 or 10 digits, 2 or 3 Cyrillic letters followed by 6
                // digits, or F followed by 9 letters or digits. Later checks only apply the
                // checksum, date and sex rules to 10 characters that are not the F format.
                if (!Regex.IsMatch(id, @"^[0-9]{10}$") && !Regex.IsMatch(id, @"^[0-9]{9}$") &&
                    !Regex.IsMatch(id, @"^[а-яА-ЯІіЇїЄє]{3}[0-9]{6}$") &&
                    !Regex.IsMatch(id, @"^[а-яА-яІіЇїЄє]{2}[0-9]{6}$") &&
                    !Regex.IsMatch(id, @"^F[а-яА-ЯІіЇїЄєa-zA-Z0-9]{9}$"))
                {
                    ZvitClientInterface.MsgBox.Show(
                        "В ідентифікаційному номері введено неправильний формат.\n" +
                        "Допустимий формат :\n" +
                        "- NNXXXXXX - серія та номер паспорта;\n" +
                        "- XXXXXXXXX - ідентифікатор ID-паспорта;\n" +
                        "-  ХХХХХХХХХХ - десяти-розрядний номер;\n" +
                        "- NNNХХХХХХ - три літери, шість цифр згідно серії та номеру свідоцтва про загальнообов'язкове державне соціальне страхування;\n" +
                        "- FNNNNNNNNN - де F- латинська літера(константа), а NNNNNNNNN - довільний набір латинських та українських літер, а також цифр.",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // The firm-wide duplicate query runs only when the identifier differs from
                // old_tin; it receives the current row's CODE with the identifier, and any
                // returned row blocks the save.
                if (id!=old_tin)
                {
                    Boolean check = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPersonSpr)) as IPersonSpr).CheckPersons(Globals.CurrentFirm,currentPeopleID, id).Rows.Count > 0;
                    if (check)
                    {
                        ZvitClientInterface.MsgBox.Show("ІПН з кодом " + id + " вже існує",
                        Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                // Every experience row must have a basis code and a start date; the first
                // incomplete row shows a message and stops the check.
                foreach (UltraGridRow ugr in this.ugExp.Rows)
                {
                    DataRowView drv = ugr.ListObject as DataRowView;
                    if (CheckDuplicate(drv))
                    {
                        return false;
                    }
                }

                // Checksum, birth date and sex are checked only for a 10-character identifier that
                // is not in the F format.
                if (id.Trim().Length == 10 && !Regex.IsMatch(id, @"^F[а-яА-ЯІіЇїЄєa-zA-Z0-9]{9}$"))
                {
                    // Only the first nine characters are weighted. A character that is not a digit
                    // counts as 0 because TryParse leaves val1 at 0.
                    for (int i = 0; i < id.Length - 1; i++)
                    {
                        int val1 = 0;
                        int.TryParse(id.Substring(i, 1), out val1);
                        sum += val1 * _koef[i];
                    }

                    // Example for 1234567890: 1·10+2·5+3·7+4·9+5·4+6·6+7·10+8·5+9·7 = 306, 306 %
                    // 11 = 9 and 9 % 10 = 9, so the last digit should be 9, and the entered 0
                    // raises the Yes/No warning.
                    sum = sum % 11;
                    sum = sum % 10;

                    int val = 0;

                    // A mismatch only warns: No keeps the identifier and goes on. A non-digit last
                    // character skips the comparison.
                    if (int.TryParse(id.Substring(9, 1), out val) && val != sum)
                    {
                        if (ZvitClientInterface.MsgBox.Show(
                            "Контрольний розряд неправильний:\n" +
                            "Повинен бути " + sum + "\nВведений " + id.Substring(9, 1) + ".\n" +
                            "\nIдентифiкацiйний номер неправильний!" + System.Environment.NewLine +
                            System.Environment.NewLine +
                            "Бажаєте виправити?",
                            Globals.PrgName,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Error) == DialogResult.Yes)
                        {
                            this.utxtINN.Focus();
                            return false;
                        }
                    }

                    // The birth date is read from the row, so it is the value the binding last
                    // wrote. date_value counts days from 1900-01-01 to the day after the birth
                    // date: 1900-01-01 gives 1, and 1990-01-01 gives 32873. The message turns the
                    // first five digits back into a date as 1900-01-01 plus id_date − 1 days.
                    if ((dtbindingSource.Current as DataRowView)["BIRTHDATE"] != null
                        && (dtbindingSource.Current as DataRowView)["BIRTHDATE"] != DBNull.Value)
                    {
                        DateTime date = Convert.ToDateTime((dtbindingSource.Current as DataRowView)["BIRTHDATE"]);
                        int id_date = 0;

                        // A non-numeric start skips the date comparison.
                        if (int.TryParse(id.Substring(0, 5), out id_date))
                        {
                            int date_value = (date.Date.AddDays(1) - new DateTime(1900, 1, 1)).Days;
                            if (id_date != date_value)
                            {
                                if (ZvitClientInterface.MsgBox.Show(
                                    "Дата народження, введена в особовому рахунку, не вiдповiдає\n" +
                                    "iдентифiкацiйному номеру!\n" +
                                    "\nВведена          : " + date.ToShortDateString() +
                                    "\nПовинна бути : " + new DateTime(1900, 1, 1).AddDays(id_date - 1).ToShortDateString() + "\n" +
                                    System.Environment.NewLine +
                                    System.Environment.NewLine +
                                    "Бажаєте виправити?",
                                    Globals.PrgName,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Error) == DialogResult.Yes)
                                {
                                    this.udteBirthdate.Focus();
                                    return false;
                                }
                            }
                        }
                    }

                    // The ninth character gives the sex: even means female, odd means male. Male
                    // (index 0) with an even digit, or female with an odd one, raises a prompt,
                    // and No accepts the mismatch. Example: ninth digit 4 with male selected
                    // raises the first prompt.
                    int sex = 0;
                    if (Int32.TryParse(id.Substring(8, 1), out sex))
                    {
                        if (uceSex.SelectedIndex == 0)
                        {
                            if (sex == 0 || sex == 2 || sex == 4 || sex == 6 || sex == 8)
                            {
                                if (ZvitClientInterface.MsgBox.Show(
                                    "Стать, введена в особовому рахунку, не вiдповiдає \n" +
                                    "iдентифiкацiйному номеру!\n" +
                                    "\nВведена        : Чоловiча" +
                                    "\nПовинна бути : Жiноча\n" +
                                    System.Environment.NewLine +
                                    System.Environment.NewLine +
                                    "Бажаєте виправити?",
                                    Globals.PrgName,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Error) == DialogResult.Yes)
                                {
                                    this.uceSex.Focus();
                                    return false;
                                }
                            }
                        }
                        if (uceSex.SelectedIndex == 1)
                        {
                            if (sex == 1 || sex == 3 || sex == 5 || sex == 7 || sex == 9)
                            {
                                if (ZvitClientInterface.MsgBox.Show(
                                    "Стать, введена в особовому рахунку, не вiдповiдає \n" +
                                    "iдентифiкацiйному номеру!\n" +
                                    "\nВведена        : Жiноча" +
                                    "\nПовинна бути : Чоловiча\n" +
                                    System.Environment.NewLine +
                                    System.Environment.NewLine +
                                    "Бажаєте виправити?",
                                    Globals.PrgName,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Error) == DialogResult.Yes)
                                {
                                    this.uceSex.Focus();
                                    return false;
                                }
                            }
                        }
                    }
                }

                string unzr;
                // A failed record-number check blocks the save when err is empty (the user already
                // chose to correct the sex) or when the user chooses to correct it; otherwise the
                // save goes on.
                if (IsIDcard && !CheckUnzr(utxtUnzr.Text, out unzr))
                {
                    if (string.IsNullOrEmpty(unzr) || ZvitClientInterface.MsgBox.Show(
                                    "Для ID-паспорт поле \"Запис №\",\nвведене в особовому рахунку, не вiдповiдає вимогам:\n" +
                                    unzr +
                                    System.Environment.NewLine +
                                    System.Environment.NewLine +
                                    "Бажаєте виправити?",
                                    Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    { utxtUnzr.Focus(); return false; }
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs only when bound fields, experience rows or the image changed. An OK result saves
        /// without asking; any other close asks, and Yes saves as well. A refused save cancels the
        /// close, so the user can correct the fields.
        /// </summary>
        private void PersonEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (hasChanges || dt.GetChanges() != null || _ImageUpdated == true)
            {
                var execute = (this.DialogResult == DialogResult.OK);
                if (!execute && (ZvitClientInterface.MsgBox.Show(Properties.Resources.AskSaveChanges, MessageBoxButtons.YesNo)) == DialogResult.Yes)
                {
                    execute = true;
                }

                if (execute)
                {
                    e.Cancel = !SaveForm();
                }
                else
                {
                    // Declining uses the same suspend-then-cancel order as the code after
                    // ShowDialog in CallPersonEdit.
                    dtbindingSource.SuspendBinding();
                    dtbindingSource.CancelEdit();
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only control-to-row writes (DataSourceUpdate) mark the card changed; row-to-control
        /// formatting during binding or rebinding does not. The handler is attached to the
        /// BindingSource in the designer and to each binding in Load; once the flag is set, later
        /// events do nothing.
        /// </summary>
        void dtbindingSource_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (!hasChanges)
            {
                if (e.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate)
                {
                    hasChanges = true;
                }
            }
        }

        /// <summary>
        /// Replaces dt with the experience rows stored for the current row's CODE and rebinds the
        /// grid; dtbindingSource.Current must already be set.
        /// </summary>
        private void RefreshExp()
        {
            dt = iPersonSpr.GetPersonsExp(Convert.ToInt64((dtbindingSource.Current as DataRowView)["CODE"]));
            expBS.DataSource = dt;
        }

        #endregion

        #region UltraGrid

        private void ultraToolbarsManager1_BeforeToolbarListDropdown(object sender, Infragistics.Win.UltraWinToolbars.BeforeToolbarListDropdownEventArgs e)
        {
            // Cancelling hides the toolbar list dropdown, so the user can't show or hide toolbars.
            e.Cancel = true;
        }

        private void uToolBar_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "btnAdd":
                    {
                        // Adding runs four grid actions in order: move below the active row, go to
                        // its first cell, enter edit mode, then append a new row.
                        this.ugExp.PerformAction(UltraGridAction.BelowRow);
                        this.ugExp.PerformAction(UltraGridAction.FirstCellInRow);
                        this.ugExp.PerformAction(UltraGridAction.EnterEditMode);
                        this.ugExp.PerformAction(UltraGridAction.AppendRow);
                        break;
                    }
                case "btnDel":
                    {
                        // Rows to delete come from the active row, the rows of selected cells and
                        // the selected rows, each taken once. A single confirmation covers them
                        // all. Delete marks saved rows deleted and drops rows never saved, and
                        // SaveForm sends the result through UpdatePersonsExp.
                        List<DataRowView> listRowsDel = new List<DataRowView>();
                        SelectedCellsCollection selCells = ugExp.Selected.Cells;
                        SelectedRowsCollection selRows = ugExp.Selected.Rows;
                        if (ugExp.ActiveRow != null)
                        {
                            listRowsDel.Add(ugExp.ActiveRow.ListObject as DataRowView);
                        }
                        foreach (UltraGridCell cell in selCells)
                        {
                            DataRowView rowview = cell.Row.ListObject as DataRowView;
                            if (listRowsDel.Contains(rowview) == false)
                            {
                                listRowsDel.Add(rowview);
                            }
                        }
                        foreach (UltraGridRow row in selRows)
                        {
                            DataRowView rowview = row.ListObject as DataRowView;
                            if (listRowsDel.Contains(rowview) == false)
                            {
                                listRowsDel.Add(rowview);
                            }
                        }
                        if (listRowsDel.Count > 0 && ZvitClientInterface.MsgBox.Show(Properties.Resources.DelCertReestr,
                                                      MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            foreach (DataRowView drv in listRowsDel)
                            {
                                drv.Delete();
                            }
                        }
                        break;
                    }

                default:
                    {
                        return;
                    }
            }
        }

        /// <summary>
        /// Only the PFUNUM button reacts. The lookup opens on the row's current PFUEXPCODE (0 when
        /// empty), and a selection fills the number, the code and the hidden name together.
        /// </summary>
        private void ugExp_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "PFUNUM")
            {
                long id = 0;
                if (e.Cell.Row.Cells["PFUEXPCODE"].Value != DBNull.Value)
                {
                    id = Convert.ToInt64(e.Cell.Row.Cells["PFUEXPCODE"].Value);
                }
                Dictionary<string, object> dict = FormZvitSpr.GetRecord("hbpfu04", id);
                if (dict.Count > 1)
                {
                    e.Cell.Row.Cells["PFUNUM"].Value = dict["NUM"];
                    e.Cell.Row.Cells["PFUEXPCODE"].Value = dict["CODE"];
                    e.Cell.Row.Cells["PFUNAME"].Value = dict["NAME"];
                }
            }
        }

        /// <summary>
        /// Keeps the user on the active row until CheckDuplicate accepts it.
        /// </summary>
        private void ugExp_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            if (ugExp.ActiveRow != null)
            {
                DataRowView rowCurrent = ugExp.ActiveRow.ListObject as DataRowView;
                e.Cancel = CheckDuplicate(rowCurrent);
            }
        }

        /// <summary>
        /// Returns true, after a message, when the row lacks PFUEXPCODE or DATEBEG; a null row or a
        /// complete one returns false. No comparison with other rows takes place.
        /// </summary>
        private bool CheckDuplicate(DataRowView drv)
        {
            if (drv != null)
            {
                if (drv["PFUEXPCODE"] == DBNull.Value || drv["DATEBEG"] == DBNull.Value)
                {
                    ZvitClientInterface.MsgBox.Show("Заповніть Код та дату початку дій спецстажу", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// For ordinary errors the cell stays in edit mode and the grid's own error is suppressed;
        /// only DateTime columns get a date-format message. When the grid forces the exit, only the
        /// error event is suppressed.
        /// </summary>
        private void ugExp_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            if (!e.ForceExit)
            {
                e.StayInEditMode = true;
                e.RaiseErrorEvent = false;
                if (ugExp.ActiveCell.Column.DataType == typeof(DateTime))
                {
                    ZvitClientInterface.MsgBox.Show("Неправильний формат дати.", MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            else
            {
                e.RaiseErrorEvent = false;
            }
        }

        /// <summary>
        /// Same lookup pattern for the department, written to DEPID and DEPNAME; directory 219 is
        /// opened with key 0 rather than the stored DEPID.
        /// </summary>
        private void utxtDepartment_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (dtbindingSource.Current != null)
            {
                DataRowView drv = (DataRowView)dtbindingSource.Current;
                if (e.Button.Key == "show")
                {
                    Dictionary<string, object> dict = FormZvitSpr.GetRecord(219, 0);
                    if (dict.Count > 1)
                    {
                        drv["DEPID"] = dict["CODE"];
                        drv["DEPNAME"] = dict["NAME"];

                        utxtDepartment.Text = dict["NAME"].ToString();
                    }
                }
                else
                {
                    drv["DEPID"] = DBNull.Value;
                    drv["DEPNAME"] = DBNull.Value;
                    utxtDepartment.Text = string.Empty;
                }
            }
        }


        /// <summary>
        /// Keeps the delete tool enabled only while the experience list has rows.
        /// </summary>
        private void expBS_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (expBS.Count == 0)
            {
                uToolBar.Toolbars[0].Tools["btnDel"].SharedProps.Enabled = false;
            }
            else
            {
                uToolBar.Toolbars[0].Tools["btnDel"].SharedProps.Enabled = true;
            }
        }
        /// <summary>
        /// As the form's AcceptButton, also fired by Enter. It checks only the required fields and
        /// sets DialogResult to OK, which closes the modal form; the full validation and the save
        /// run in PersonEdit_FormClosing. An empty field keeps the form open with focus on it.
        /// </summary>
        private void ubtnOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.utxtINN.Text))
            {
            ZvitClientInterface.MsgBox.Show("Поле \"Ідентифікаційний номер\" обов'язкове для заповнення!",
                        Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.utxtINN.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.utxtLName.Text))
            {
            ZvitClientInterface.MsgBox.Show("Поле \"Прізвище\" обов'язкове для заповнення!",
                        Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			this.utxtLName.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.utxtFName.Text))
            {
            ZvitClientInterface.MsgBox.Show("Поле \"Ім'я\" обов'язкове для заповнення!",
                        Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			this.utxtFName.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.uceSex.Text))
            {
            ZvitClientInterface.MsgBox.Show("Поле \"Стать\" обов'язкове для заповнення!",
                        Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			this.uceSex.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void utxtEmail_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// No mobile value disables and unchecks the use-mobile box; any value enables it.
        /// </summary>
        private void utxtMobTel_ValueChanged(object sender, EventArgs e)
        {
            if (utxtMobTel.Value != null)
            {
                uchUseMobilePhone.Enabled = true;
            }
            else
            {
                uchUseMobilePhone.Enabled = false;
                uchUseMobilePhone.Checked = false;
            }
        }

        /// <summary>
        /// Same rule for e-mail, based on text length instead of the value.
        /// </summary>
        private void utxtEmail_ValueChanged(object sender, EventArgs e)
        {
            if (utxtEmail.Text.Length > 0)
            {
                ucUseEmail.Enabled = true;
            }
            else
            {
                ucUseEmail.Enabled = false;
                ucUseEmail.Checked = false;
            }
        }

        /// <summary>
        /// Focus is set from Shown because Focus only works once the control is visible.
        /// </summary>
        private void PersonEdit_Shown(object sender, EventArgs e)
        {
            utxtINN.Select();
            utxtINN.Focus();
        }

        /// <summary>
        /// Characters refused by EmailSymbolCheck are swallowed before they reach the editor.
        /// </summary>
        private void utxtEmail_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!EvreTix.Org.OrgFunc.EmailSymbolCheck(e.KeyChar.ToString()))
            {
                e.Handled = true;
                return;
            }
        }
        #endregion

        #region Images

        /// <summary>
        /// Reads the stored signature for the current CODE. The MemoryStream is left open, which a
        /// Bitmap built from a stream needs for its lifetime. Without an image the "missing" label
        /// appears, and clicking it opens the file choice.
        /// </summary>
        private void LoadImage()
        {
            var provider = MELVILIAEnvironment.GetObject<ZvitInterface.IPersonSpr>();
            var id1 = Convert.ToInt32((dtbindingSource.Current as DataRowView)["CODE"]);


            _ImageData = provider.GetPersonImage(id1, false);
            if (_ImageData != null)
            {
                _SignImage = new Bitmap(new System.IO.MemoryStream(_ImageData));
                uPictureBoxSign.Image = _SignImage as System.Drawing.Image;
            }
            else
            {
                lblNoSignImage.Visible = true;
            }
        }

        /// <summary>
        /// Sends the original and binarized bytes for the current CODE only when the picture
        /// changed; after ubDelPic_Click, _ImageData is null. SaveForm calls it once the CODE is
        /// known.
        /// </summary>
        private void SaveImage()
        {
            if (_ImageUpdated)
            {
                var provider = MELVILIAEnvironment.GetObject<ZvitInterface.IPersonSpr>();
                var id1 = Convert.ToInt32((dtbindingSource.Current as DataRowView)["CODE"]);

                provider.SavePersonImg(id1, _ImageData, _ImageDataBinarized);
                _ImageUpdated = false;
            }
        }

        /// <summary>
        /// Lets the user pick and crop a file; a null result changes nothing. The binarized image
        /// is encoded as PNG for storage, while the picture box shows a clone of the original.
        /// </summary>
        private void ProcessChooseImage()
        {
            var chosenData = FormCropImage.ChooseFileForEdit();
            if (chosenData != null)
            {
                _ImageData = chosenData;
                Bitmap bmpCropped;
                // The using blocks dispose the decoded bitmap and the binarizer at their end,
                // which is why only clones are kept past them.
                using (var bmp = new Bitmap(new System.IO.MemoryStream(_ImageData)))
                {
                    using (var bnz = new ImageBinarizeUtil(bmp))
                    {
                        var binarized = bnz.GetBinarized();
                        bmpCropped = binarized.Clone() as Bitmap;
                        using (var ms = new MemoryStream())
                        {
                            binarized.Save(ms, ImageFormat.Png);
                            _ImageDataBinarized = ms.ToArray();
                        }
                    }
                    // The binarized clone is released and replaced by a clone of the original.
                    bmpCropped.Dispose();
                    bmpCropped = bmp.Clone() as Bitmap;
                    uPictureBoxSign.Image = bmpCropped as System.Drawing.Image;
                    // The previous bitmap is disposed before the field takes the new one.
                    ImagesDispose();
                    _SignImage = bmpCropped;
                }
                _ImageUpdated = true;
                lblNoSignImage.Visible = false;
            }
        }

        private void lblNoSignImage_Click(object sender, EventArgs e)
        {
            ProcessChooseImage();
        }

        private void uPictureBoxSign_Click(object sender, EventArgs e)
        {
            ProcessChooseImage();
        }

        /// <summary>
        /// Clears the picture and its bytes and sets _ImageUpdated, so closing treats the card as
        /// changed and SaveImage sends null image data.
        /// </summary>
        private void ubDelPic_Click(object sender, EventArgs e)
        {
            uPictureBoxSign.Image = null;
            if (_SignImage != null)
            {
                _SignImage.Dispose();
            }
            _SignImage = null;
            _ImageData = null;
            _ImageUpdated = true;
            lblNoSignImage.Visible = true;
        }

        /// <summary>
        /// Disposes the current bitmap without clearing the field; called from Dispose and before a
        /// new bitmap replaces the old one.
        /// </summary>
        private void ImagesDispose()
        {
            if (_SignImage != null)
            {
                _SignImage.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// For an ID card the record-number editor replaces the series editor and the label
        /// changes; each editor stays bound to its own column.
        /// </summary>
        private void utxtDoc_ValueChanged(object sender, EventArgs e)
        {
            ultraLabelSeial.Text = IsIDcard ? "Запис № :" : "Серія :";
            utxtDocSeries.Visible = !IsIDcard;
            utxtUnzr.Visible = !utxtDocSeries.Visible;
        }

        /// <summary>
        /// True only when the document name exactly equals "ID-паспорт"; CheckTin runs CheckUnzr
        /// only then.
        /// </summary>
        private bool IsIDcard
        { 
            get
            {
                return utxtDoc.Text == "ID-паспорт";
            }
        }

        #region IPersonSpr

        /// <summary>
        /// Resolves the service from the environment on every access; nothing is cached.
        /// </summary>
        private IPersonSpr iPersonSpr
        {
            get
            {
                return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPersonSpr)) as IPersonSpr;
            }

        }
        #endregion

        /// <summary>
        /// Returns true for an empty or valid record number; otherwise returns false with the
        /// reason in err. Each failed rule throws an Exception whose message becomes err, so the
        /// first failure wins.
        /// </summary>
        private bool CheckUnzr(string unzr, out string err)
        {
            err = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(unzr)) return true;
                if (unzr.Length != 14) throw new Exception("Поле має містити 14 символів");
                // The length must be exactly 14, and the ninth character (index 8) must be a
                // hyphen.
                if (unzr.Length > 8 && unzr[8] != '-') throw new Exception("9-й символ в полі повинен бути '-'");
                var buff = unzr.Replace("-", string.Empty);
                // Once hyphens are removed, all 13 remaining characters must be digits.
                if (buff.Length > buff.Where(c => char.IsDigit(c)).Count()) throw new Exception("Поле має містити тільки цифри (за виключенням 9-го символу - '-')");
                // The first 12 digits are weighted 7, 3, 1 in turn, and the sum modulo 10 must
                // equal the last digit. Example: 19900101-00018 gives buff 1990010100018;
                // 7+27+9+0+0+1+0+3+0+0+0+1 = 48, and 48 % 10 = 8 matches the last digit.
                var coefs = new int[] { 7, 3, 1 };
                int sum = 0;
                for (int i = 0; i < buff.Length - 1; i++)
                {
                    var coef = coefs[i % 3];
                    sum += (int)char.GetNumericValue(buff[i]) * coef;
                }
                var revChsum = sum % 10;
                if ((int)char.GetNumericValue(buff[buff.Length - 1]) != revChsum) throw new Exception("Не співпадає контрольна сума");
                // The second-to-last digit carries the sex, odd for male (index 0) and even for
                // female (index 1). An empty message is thrown when the user chooses to correct
                // it. CheckTin shows no second message when err is empty and goes straight to the
                // focus and refusal.
                if (uceSex.SelectedIndex == 0 && (int)char.GetNumericValue(buff[buff.Length - 2]) % 2 != 1
                    && ZvitClientInterface.MsgBox.Show("Стать, введена в особовому рахунку, не вiдповiдає \n" +
                                    "введеному значенню в полі \"Запис №\"!\n" +
                                    "\nВведена        : Чоловiча" +
                                    "\nПовинна бути : Жiноча\n" +
                                    System.Environment.NewLine +
                                    System.Environment.NewLine +
                                    "Бажаєте виправити?",
                                    Globals.PrgName,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Error) == DialogResult.Yes) throw new Exception("");
                else if (uceSex.SelectedIndex == 1 && (int)char.GetNumericValue(buff[buff.Length - 2]) % 2 != 0
                    && ZvitClientInterface.MsgBox.Show("Стать, введена в особовому рахунку, не вiдповiдає \n" +
                                    "введеному значенню в полі \"Запис №\"!\n" +
                                    "\nВведена        : Жiноча" +
                                    "\nПовинна бути : Чоловiча\n" +
                                    System.Environment.NewLine +
                                    System.Environment.NewLine +
                                    "Бажаєте виправити?",
                                    Globals.PrgName,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Error) == DialogResult.Yes) throw new Exception("");

                // The first eight characters are read as year, month and day and compared with the
                // identifier's birth date, 1899-12-31 plus its first five digits, the same day
                // CheckTin derives. Example: an identifier starting 32873 gives 1990-01-01,
                // matching 19900101-00018. The comparison is skipped unless the identifier has at
                // least 10 characters and five leading digits.
                int innDays;
                if (!string.IsNullOrEmpty(utxtINN.Text) && utxtINN.Text.Length >= 10 && int.TryParse(utxtINN.Text.Substring(0, 5), out innDays))
                {
                    var dBirth = new DateTime(1899, 12, 31).AddDays(innDays);
                    // A month or day out of range makes the DateTime constructor throw, and the
                    // catch turns that message into err as well.
                    var dUNZR = new DateTime(Convert.ToInt32(unzr.Substring(0, 4)), Convert.ToInt32(unzr.Substring(4, 2)), Convert.ToInt32(unzr.Substring(6, 2)));
                    if (dBirth != dUNZR) throw new Exception("Введене значення не відповідає введеному\nв полі \"Ідент. номер\"(РНОКПП)");
                }
            }
            catch (Exception exc)
            {
                err = exc.Message;
                return false;
            }

            return true;
        }

    }

}

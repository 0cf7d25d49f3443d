/*
 * Two modal pickers built on FormZBase. Each is opened through a static Call method that creates
 * the form, presets its fields or controls, runs ShowDialog and reads the checked option set item
 * back into out or ref parameters. FormSelectCreatedNakl fills its list in the Load handler from a
 * flag, a document type and period dates copied in beforehand, and returns the checked item's
 * integer DataValue as a form code. FormSelectTypeCheckNakl shows a fixed list of check types and
 * a checkbox, restores the last choice from per-user config on Load and stores it again on OK. On
 * cancel both return false, with FormCode left at 0 or checkNaklType left as passed in.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace EvreTix.Nakl
{
    /// <summary>
    /// Dialog offering two or three form codes for one document type. The caller must set naklType,
    /// isJur, perDate and optionally _CurrPerDate before ShowDialog, because the Load handler reads
    /// them to build the list.
    /// </summary>
    public class FormSelectCreatedNakl: ZvitClientInterface.FormZBase
    {
        private IContainer components;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        /// <summary>
        /// Radio list whose item DataValues are the int form codes handed back to the caller as
        /// FormCode.
        /// </summary>
        private UltraOptionSet uosDocType;
        /// <summary>
        /// Exact-match key for perDate in the Load handler. A perDate with a time part or any other
        /// day selects the other code pair.
        /// </summary>
        private static readonly DateTime dt01_2011 = new DateTime(2011, 1, 1);

        private ZvitInterface.NaklType naklType;
        private bool isJur;
        private DateTime perDate;
        /// <summary>
        /// Only the five-argument overload sets this. Left at MinValue, it is below 1 Jan 2012, so
        /// the extra Dod2 row in the Load handler never appears.
        /// </summary>
        private DateTime _CurrPerDate = DateTime.MinValue;

        public FormSelectCreatedNakl()
        {
            InitializeComponent();

            // The button style helper runs only when InteropMode is not DriveDoc, and only
            // btnCancel is passed to it.
            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.DriveDoc)
            {
                Common.UI.CustomControls.SetButtonsStyle(btnCancel);
            }
        }

        public static bool CallFormSelectCreatedNakl(bool isJur, ZvitInterface.NaklType naklType, DateTime perDate, out int FormCode)
        {
            bool Result = false;

            FormSelectCreatedNakl fscn = new FormSelectCreatedNakl();
            fscn.naklType = naklType;
            fscn.isJur = isJur;
            fscn.perDate = perDate;

            FormCode = 0;

            // ShowDialog raises Load, which reads the fields assigned just above, so they must be
            // set before this call.
            if (fscn.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // DataValue holds a boxed int from Items.Add, so the unboxing cast matches. It
                // must be read before Dispose below.
                FormCode = (int)fscn.uosDocType.CheckedItem.DataValue;
                Result = true;
            }

            fscn.Dispose();
            fscn = null;

            return Result;
        }

        /// <summary>
        /// Same as the four-argument overload, but also passes currPerDate, which can add a third
        /// Dod2 option in the Load handler.
        /// </summary>
        public static bool CallFormSelectCreatedNakl(bool isJur, ZvitInterface.NaklType naklType, DateTime perDate, out int FormCode, DateTime currPerDate)
        {
            bool Result = false;

            FormSelectCreatedNakl fscn = new FormSelectCreatedNakl();
            fscn.naklType = naklType;
            fscn.isJur = isJur;
            fscn.perDate = perDate;
            fscn._CurrPerDate = currPerDate;

            FormCode = 0;

            if (fscn.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                FormCode = (int)fscn.uosDocType.CheckedItem.DataValue;
                Result = true;
            }

            fscn.Dispose();
            fscn = null;

            return Result;
        }

        /// <summary>
        /// Clears and refills the list from isJur, naklType and perDate, then checks the first row.
        /// With isJur true, nptDod1 and perDate 1 Jan 2011 give codes 2657 and 6730. Any other date
        /// gives 6730 and 7591.
        /// </summary>
        private void FormSelectCreatedNakl_Load(object sender, EventArgs e)
        {
            if(isJur)
            {
                switch (naklType)
                {
                    case ZvitInterface.NaklType.nptPn:
                    // default shares the nptPn branch, so any NaklType value not listed gets the
                    // nptPn code pair.
                    default:
                        uosDocType.Items.Clear();
                        if (perDate == dt01_2011)
                        {
                            uosDocType.Items.Add(2655, "Податкова накладна (J1201002)");
                            uosDocType.Items.Add(6728, "Податкова накладна (J1201003)");
                        }
                        else
                        {
                            uosDocType.Items.Add(6728, "Податкова накладна (J1201003)");
                            uosDocType.Items.Add(7556, "Податкова накладна (J1201004)");
                        }
                        break;
                    case ZvitInterface.NaklType.nptDod2:
                        uosDocType.Items.Clear();
                        if (perDate == dt01_2011)
                        {
                            uosDocType.Items.Add(2656, "Додаток №2 (J1201202)");
                            uosDocType.Items.Add(6729, "Додаток №2 (J1201203)");
                        }
                        else
                        {
                            uosDocType.Items.Add(6729, "Додаток №2 (J1201203)");
                            uosDocType.Items.Add(7592, "Додаток №2 (J1201204)");
                        }
                        break;
                    case ZvitInterface.NaklType.nptDod1:
                        uosDocType.Items.Clear();
                        if (perDate == dt01_2011)
                        {
                            uosDocType.Items.Add(2657, "Додаток №1 (J1201102)");
                            uosDocType.Items.Add(6730, "Додаток №1 (J1201103)");
                        }
                        else
                        {
                            uosDocType.Items.Add(6730, "Додаток №1 (J1201103)");
                            uosDocType.Items.Add(7591, "Додаток №1 (J1201104)");
                        }
                        break;
                }
            }
            else
            {
                switch (naklType)
                {
                    case ZvitInterface.NaklType.nptPn:
                    default:
                        uosDocType.Items.Clear();
                        uosDocType.Items.Add(7059, "Податкова накладна (F1201003)");
                        uosDocType.Items.Add(7622, "Податкова накладна (F1201004)");
                        break;
                    case ZvitInterface.NaklType.nptDod2:
                        uosDocType.Items.Clear();
                        uosDocType.Items.Add(7060, "Додаток №2 (F1201203)");
                        uosDocType.Items.Add(7623, "Додаток №2 (F1201204)");
                        break;
                    case ZvitInterface.NaklType.nptDod1:
                        uosDocType.Items.Clear();
                        uosDocType.Items.Add(7061, "Додаток №1 (F1201103)");
                        uosDocType.Items.Add(7624, "Додаток №1 (F1201104)");
                        break;
                }
            }

            // Dod2 forms for a current period from 2012 on get one more option when that form code
            // is not already in the list. The form and
            // option set each grow by 20 px so the extra row fits under the 10 px item spacing.
            // When the period date is not 1 Jan 2011, the same form code is already in the list
            // before this step.
            if (naklType == ZvitInterface.NaklType.nptDod2 && _CurrPerDate >= new DateTime(2012, 1, 1) && isJur && perDate == dt01_2011)
            {
                this.Height = this.Height + 20;
                this.uosDocType.Height = this.uosDocType.Height + 20;

                if (isJur)
                {
                    uosDocType.Items.Add(7592, "Додаток №2 (J1201204)");
                }
                else
                {
                    uosDocType.Items.Add(7623, "Додаток №2 (F1201204)");
                }
            }

            // Checking row 0 means pressing OK without touching the list still returns a code, the
            // first one added.
            if (uosDocType.Items.Count > 0)
            {
                uosDocType.CheckedIndex = 0;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnOK and btnCancel carry DialogResult values and are the form's Accept and Cancel
        /// buttons. A click, Enter or Escape therefore closes the dialog with OK or Cancel and ends
        /// ShowDialog in the Call methods. The Load handler that builds the list is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new SimpleButton();
            this.btnOK = new SimpleButton();
            this.uosDocType = new UltraOptionSet();
            ((ISupportInitialize)(this.uosDocType)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new Point(158, 96);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Скасувати";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new Point(77, 96);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "ОК";
            // 
            // uosDocType
            // 
            this.uosDocType.BorderStyle = UIElementBorderStyle.None;
            this.uosDocType.ItemSpacingVertical = 10;
            this.uosDocType.Location = new Point(13, 13);
            this.uosDocType.Name = "uosDocType";
            this.uosDocType.Size = new Size(220, 55);
            this.uosDocType.TabIndex = 0;
            // 
            // FormSelectCreatedNakl
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(245, 131);
            this.Controls.Add(this.uosDocType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectCreatedNakl";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Оберіть звіт";
            this.Load += new EventHandler(this.FormSelectCreatedNakl_Load);
            ((ISupportInitialize)(this.uosDocType)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Dialog choosing how a registration check runs and whether registry files are also requested.
    /// The choice is kept between runs in user config under this class's name. The Call methods
    /// adjust texts and the list before the form is shown.
    /// </summary>
    public class FormSelectTypeCheckNakl : ZvitClientInterface.FormZBase
    {
        #region Fields & Initialization

        private IContainer components;
        private UltraOptionSet ousCheckNaklType;
        private Infragistics.Win.Misc.UltraGroupBox ugb;
        private UltraCheckEditor uceQueryDocs;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        /// <summary>
        /// Config key whose value is the checked item's DataValue as a decimal string.
        /// </summary>
        private readonly string SETK_TYPE = "checkType";

        public FormSelectTypeCheckNakl()
        {
            InitializeComponent();

            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.DriveDoc)
            {
                Common.UI.CustomControls.SetButtonsStyle(btnCancel);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs the dialog with the checkbox hidden. The discarded queryDocuments is always false
        /// on this path.
        /// </summary>
        public static bool CallFormSelectTypeCheckNaklWithoutAskQueryDocs(ZvitInterface.RstCommon.GalsaRixTypes rstType, ref CheckNaklType checkNaklType)
        {
            bool queryDocuments;
            return CallFormSelectTypeCheckNakl(rstType, ref checkNaklType, false, out queryDocuments);
        }

        public static bool CallFormSelectTypeCheckNakl(ZvitInterface.RstCommon.GalsaRixTypes rstType, ref CheckNaklType checkNaklType, out bool queryDocuments)
        {
            return CallFormSelectTypeCheckNakl(rstType, ref checkNaklType, true, out queryDocuments);
        }

        /// <summary>
        /// checkNaklType is overwritten only when OK is pressed and an item with a DataValue is
        /// checked. Otherwise the caller's value stays. Changes made here happen before ShowDialog,
        /// so LoadConfig in the Load handler sees the trimmed list.
        /// </summary>
        private static bool CallFormSelectTypeCheckNakl(ZvitInterface.RstCommon.GalsaRixTypes rstType, ref CheckNaklType checkNaklType, bool askQueryDocuments, out bool queryDocuments)
        {
            queryDocuments = false;
            bool Result = false;

            using (FormSelectTypeCheckNakl fstcn = new FormSelectTypeCheckNakl())
            {
                if (rstType == ZvitInterface.RstCommon.GalsaRixTypes.PNTaxDoc)
                {
                    fstcn.ugb.Text = "Відправити запит щодо отримання відомостей з Єдиного реєстру податкових накладних";
                    fstcn.uceQueryDocs.Text = "Отримати файли ПН-РК з ЄРПН";
                }
                else
                {
                    fstcn.ugb.Text = "Відправити запит щодо отримання відомостей з Єдиного реєстру акцизних накладних";
                    fstcn.uceQueryDocs.Text = "Отримати файли АН-РК з ЄРАН";
                    // In the designer list, index 2 and DataValue 2 are the same item, so this
                    // drops the third option for every rstType other than PNTaxDoc.
                    fstcn.ousCheckNaklType.Items.Remove(2);
                }

                if (!askQueryDocuments)
                {
                    fstcn.uceQueryDocs.Visible = false;
                    // Shrinks the form by the checkbox height so no empty row is left where it
                    // was.
                    fstcn.Size -= new Size(0, fstcn.uceQueryDocs.Height);
                }

                // btnOK has no DialogResult of its own. OK comes from btnOK_Click, which saves the
                // config before setting it.
                if (fstcn.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (fstcn.ousCheckNaklType.CheckedItem != null && fstcn.ousCheckNaklType.CheckedItem.DataValue != null)
                    {
                        checkNaklType = (CheckNaklType)Convert.ToInt32(fstcn.ousCheckNaklType.CheckedItem.DataValue);
                    }
                    // The hidden checkbox still starts checked from the designer. The
                    // askQueryDocuments test keeps a hidden box from reporting true.
                    queryDocuments = (askQueryDocuments && fstcn.uceQueryDocs.Checked);
                    Result = true;
                }
            }
            return Result;
        }

        private void ousCheckNaklType_ValueChanged(object sender, EventArgs e)
        {
            // OnlyRiskAnsw requires the registry files, so selecting it forces the checkbox on.
            if (ousCheckNaklType.CheckedItem != null && ousCheckNaklType.CheckedItem.DataValue != null && ousCheckNaklType.CheckedItem.DataValue != System.DBNull.Value && Convert.ToInt32(ousCheckNaklType.CheckedItem.DataValue) == (int)CheckNaklType.OnlyRiskAnsw)
            {
                uceQueryDocs.Checked = true;
            }
        }

        /// <summary>
        /// Saving happens only here, so Cancel leaves the stored choice unchanged. Assigning
        /// DialogResult closes the modal form.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            SaveConfig();

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Restores the saved DataValue by matching it against the current items. If no item
        /// matches, the designer default stays checked. For example, a stored "2" opened with a
        /// non-PNTaxDoc rstType finds no item, because that option was removed. A stored value that
        /// is not numeric makes Convert.ToInt32 throw.
        /// </summary>
        private void LoadConfig()
        {
            var config = this.GetCfg();

            if (config.ContainsKey(SETK_TYPE))
            {
                string savedType = config[SETK_TYPE];
                if (!string.IsNullOrEmpty(savedType))
                {
                    ValueListItem itemToSelect = null;

                    int savedTypeValue = Convert.ToInt32(savedType);
                    foreach (ValueListItem item in this.ousCheckNaklType.Items)
                    {
                        // Designer DataValues are boxed ints, so this unboxing cast matches them.
                        if ((int)item.DataValue == savedTypeValue)
                        {
                            itemToSelect = item;
                            break;
                        }
                    }

                    if (itemToSelect != null)
                    {
                        this.ousCheckNaklType.CheckedItem = itemToSelect;
                    }
                }
            }
        }

        /// <summary>
        /// Adds or overwrites the key, then writes the whole dictionary back under the class name.
        /// When nothing is checked, the dictionary is saved unchanged.
        /// </summary>
        private void SaveConfig()
        {
            var config = this.GetCfg();
            if (this.ousCheckNaklType.CheckedItem != null && this.ousCheckNaklType.CheckedItem.DataValue != null && this.ousCheckNaklType.CheckedItem.DataValue != DBNull.Value)
            {
                if (!config.ContainsKey(SETK_TYPE))
                {
                    config.Add(SETK_TYPE, this.ousCheckNaklType.CheckedItem.DataValue.ToString());
                }
                else
                {
                    config[SETK_TYPE] = this.ousCheckNaklType.CheckedItem.DataValue.ToString();
                }
            }

            ZvitClientInterface.UserConfig.SaveConfig(this.GetType().Name, config);
        }

        /// <summary>
        /// Settings are keyed by the runtime type name, so each form class reads and writes its own
        /// section.
        /// </summary>
        private Dictionary<string, string> GetCfg()
        {
            return ZvitClientInterface.UserConfig.GetConfig(this.GetType().Name);
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Runs during ShowDialog, after the Call method has set texts and removed items.
        /// </summary>
        private void FormSelectTypeCheckNakl_Load(object sender, EventArgs e)
        {
            LoadConfig();
        }

        private void uceQueryDocs_CheckedChanged(object sender, EventArgs e)
        {
            // Re-checks the box whenever it changes while OnlyRiskAnsw is selected, so the user cannot
            // clear it for that type.
            if (ousCheckNaklType.CheckedItem != null && ousCheckNaklType.CheckedItem.DataValue != null && ousCheckNaklType.CheckedItem.DataValue != System.DBNull.Value && Convert.ToInt32(ousCheckNaklType.CheckedItem.DataValue) == (int)CheckNaklType.OnlyRiskAnsw)
            {
                uceQueryDocs.Checked = true;
            }
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The four options carry DataValues 0 to 3, and the first is checked. The checkbox starts
        /// checked. The group box and checkbox texts set here are replaced in
        /// CallFormSelectTypeCheckNakl before display. btnOK gets a Click handler rather than a
        /// DialogResult, while btnCancel returns Cancel directly.
        /// </summary>
        private void InitializeComponent()
        {
            ValueListItem valueListItem1 = new ValueListItem();
            ValueListItem valueListItem2 = new ValueListItem();
            ValueListItem valueListItem3 = new ValueListItem();
            ValueListItem valueListItem4 = new ValueListItem();
            this.ousCheckNaklType = new UltraOptionSet();
            this.ugb = new Infragistics.Win.Misc.UltraGroupBox();
            this.uceQueryDocs = new UltraCheckEditor();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            ((ISupportInitialize)(this.ousCheckNaklType)).BeginInit();
            ((ISupportInitialize)(this.ugb)).BeginInit();
            this.ugb.SuspendLayout();
            ((ISupportInitialize)(this.uceQueryDocs)).BeginInit();
            this.SuspendLayout();
            // 
            // ousCheckNaklType
            // 
            this.ousCheckNaklType.BorderStyle = UIElementBorderStyle.None;
            this.ousCheckNaklType.CheckedIndex = 0;
            valueListItem1.CheckState = CheckState.Checked;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Лише по виділеним записам";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "По всім записам";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "По Рішенням про реєстрацію в ЄРПН";
            valueListItem4.DataValue = 3;
            valueListItem4.DisplayText = "По квитанціях ПН/РК";
            this.ousCheckNaklType.Items.AddRange(new ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.ousCheckNaklType.ItemSpacingVertical = 15;
            this.ousCheckNaklType.Location = new Point(6, 32);
            this.ousCheckNaklType.Name = "ousCheckNaklType";
            this.ousCheckNaklType.Size = new Size(393, 116);
            this.ousCheckNaklType.TabIndex = 0;
            this.ousCheckNaklType.Text = "Лише по виділеним записам";
            this.ousCheckNaklType.ValueChanged += new EventHandler(this.ousCheckNaklType_ValueChanged);
            // 
            // ugb
            // 
            this.ugb.Controls.Add(this.ousCheckNaklType);
            this.ugb.Location = new Point(12, 12);
            this.ugb.Name = "ugb";
            this.ugb.Size = new Size(405, 154);
            this.ugb.TabIndex = 0;
            this.ugb.Text = "-";
            // 
            // uceQueryDocs
            // 
            this.uceQueryDocs.AutoSize = true;
            this.uceQueryDocs.Checked = true;
            this.uceQueryDocs.CheckState = CheckState.Checked;
            this.uceQueryDocs.Location = new Point(18, 172);
            this.uceQueryDocs.Name = "uceQueryDocs";
            this.uceQueryDocs.Size = new Size(61, 17);
            this.uceQueryDocs.TabIndex = 3;
            this.uceQueryDocs.Text = "get-files";
            this.uceQueryDocs.CheckedChanged += new EventHandler(this.uceQueryDocs_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.Appearance.Font = new Font("Segoe UI", 9F);
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.AutoWidthInLayoutControl = true;
            this.btnOK.Location = new Point(255, 191);
            this.btnOK.Name = "btnOK";
            this.btnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "ОК";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.Appearance.Font = new Font("Segoe UI", 9F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new Point(342, 191);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Скасувати";
            // 
            // FormSelectTypeCheckNakl
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(429, 221);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.uceQueryDocs);
            this.Controls.Add(this.ugb);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormSelectTypeCheckNakl";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Запит стану реєстрації";
            this.Load += new EventHandler(this.FormSelectTypeCheckNakl_Load);
            ((ISupportInitialize)(this.ousCheckNaklType)).EndInit();
            ((ISupportInitialize)(this.ugb)).EndInit();
            this.ugb.ResumeLayout(false);
            ((ISupportInitialize)(this.uceQueryDocs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

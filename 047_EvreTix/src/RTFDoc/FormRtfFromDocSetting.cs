/*
 * Dialog where the user picks one field from a main template and one from a child template to link
 * them, showing each field's description and type. The constructor stores the initial pair and the
 * existing link table, then fills the editors. The "…" buttons open a picker that lists the
 * template's fields minus those already linked, and fill the name, description and type editors.
 * On closing with OK the pair is checked for presence, compatible types and a consistent
 * table-to-table mapping against the non-deleted link rows. Only after that is it copied to
 * MainFld, ChildFld and their descriptions for the caller to read.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using Common.UI;
using ZvitInterface;
using ZvitShared.Resource;

namespace EvreTix.RTFDoc
{
    public class FormRtfFromDocSetting : FormZBase
    {
        #region Components

        #region Components Designer

        private System.ComponentModel.IContainer components = null;

        #endregion

        private Panel panel1;
        private Infragistics.Win.Misc.UltraLabel lblMainDoc;
        private UltraTextEditor edMainFld;
        private UltraTextEditor edMainFldDesc;
        private UltraTextEditor edChildFldDesc;
        private UltraTextEditor edChildFld;
        private Infragistics.Win.Misc.UltraLabel lblChildDoc;
        private UltraTextEditor edMainFldType;
        private UltraTextEditor edChildFldType;
        private SimpleButton btOk;
        private SimpleButton btCancel;

        #endregion

        #region Properties

        private VisualDocument MainTmpl { get; set; }
        private VisualDocument ChildTmpl { get; set; }

        /// <summary>
        /// Existing field links: each row pairs a MAINFLD with a CHILDFLD, and rows in the Deleted
        /// state are skipped everywhere this table is read.
        /// </summary>
        private ZvitData.RdFldTransferDS.RDFLDTRANSFERFDataTable FldTable { get; set; }

        /// <summary>
        /// When true, the picker leaves out columns of table properties, so only top-level fields
        /// can be chosen.
        /// </summary>
        public bool IgnoreDocTables { get; set; }

        /// <summary>
        /// The child side of the picker always hides fields that are already linked; this flag
        /// applies the same filtering to the main side.
        /// </summary>
        public bool AlwaysFilterSelectedFields { get; set; }

        public string MainDocLabel
        {
            get => lblMainDoc.Text;
            set => lblMainDoc.Text = value;
        }

        public string ChildDocLabel
        {
            get => lblChildDoc.Text;
            set => lblChildDoc.Text = value;
        }

        public string MainFld { get; private set; }
        public string MainFldDesc { get; private set; }

        /// <summary>
        /// Recomputed on every read from MainFld, which changes only in the constructor and after a
        /// successful OK. It is 0 when the field is top-level or is not found in any table.
        /// </summary>
        public int MainFldTab => GetFieldTableIndex(MainFld, MainTmpl);

        public string ChildFld { get; private set; }
        public string ChildFldDesc { get; private set; }

        public int ChildFldTab => GetFieldTableIndex(ChildFld, ChildTmpl);

        /// <summary>
        /// Date and DateTime count as one type when CheckFieldTypes compares the two fields, so
        /// either can be linked to the other.
        /// </summary>
        private static readonly System.Collections.Generic.List<TypeProperty> sameTypes =
            new System.Collections.Generic.List<TypeProperty> { TypeProperty.TpDateTime, TypeProperty.TpDate };

        #endregion

        #region Constructors

        public FormRtfFromDocSetting(VisualDocument mainTmpl, string mainFld, string mainFldDesc,
            VisualDocument childTmpl, string childFld, string childFldDesc,
            ZvitData.RdFldTransferDS.RDFLDTRANSFERFDataTable fldTable)
        {
            // Controls must exist before DataToControls writes into them below.
            InitializeComponent();

            // Only the cancel button is restyled, and only outside MiddleMode.
            if (Client.Globals.InteropMode != PrgInteropMode.MiddleMode)
            {
                CustomControls.SetButtonsStyle(btCancel);
            }

            MainTmpl = mainTmpl;
            MainFld = mainFld;
            MainFldDesc = mainFldDesc;
            ChildTmpl = childTmpl;
            ChildFld = childFld;
            ChildFldDesc = childFldDesc;
            // A null link table becomes an empty one so the loops in GetSelectFld and
            // CheckFieldTables run and simply filter nothing.
            FldTable = fldTable ?? new ZvitData.RdFldTransferDS.RDFLDTRANSFERFDataTable();

            DataToControls();
        }

        #endregion

        #region Methods

        private void DataToControls()
        {
            edMainFld.Text = MainFld;
            edMainFldDesc.Text = MainFldDesc;
            // The type is derived from the name just written, so an empty name yields an empty
            // type.
            edMainFldType.Text = GetFieldType(edMainFld.Text, MainTmpl);

            edChildFld.Text = ChildFld;
            edChildFldDesc.Text = ChildFldDesc;
            edChildFldType.Text = GetFieldType(edChildFld.Text, ChildTmpl);
        }

        /// <summary>
        /// Maps a field's property type to an RTFDsg caption. Dictionary fields use their DicType,
        /// so a dictionary over TpInt shows as DTLong. An empty name, a null template, an unknown
        /// field or an unmapped type all give an empty string.
        /// </summary>
        private string GetFieldType(string fldName, VisualDocument tmpl)
        {
            string fldType = string.Empty;

            if (string.IsNullOrEmpty(fldName) || tmpl == null)
            {
                return fldType;
            }

            var prop = GetFieldInfo(fldName, tmpl);
            if (prop == null)
            {
                return fldType;
            }

            switch (prop.Type != TypeProperty.TpDictionary ? prop.Type : prop.DicType)
            {
                case TypeProperty.TpInt:
                    fldType = RTFDsg.DTLong;
                    break;
                case TypeProperty.TpNumeric:
                    fldType = RTFDsg.DTNum;
                    break;
                case TypeProperty.TpString:
                    fldType = RTFDsg.DTStr;
                    break;
                case TypeProperty.TpBool:
                    fldType = RTFDsg.DTBool;
                    break;
                case TypeProperty.TpDateTime:
                    fldType = RTFDsg.DTDate;
                    break;
                case TypeProperty.TpTime:
                    fldType = RTFDsg.DTTime;
                    break;
                // Date shares DTDate with DateTime, in line with the sameTypes rule.
                case TypeProperty.TpDate:
                    fldType = RTFDsg.DTDate;
                    break;
            }

            return fldType;
        }

        /// <summary>
        /// Called only from the closing handler after every check passes, so the public properties
        /// keep their constructor values when the dialog is cancelled or a check fails.
        /// </summary>
        private void DataFromControls()
        {
            MainFld = edMainFld.Text;
            MainFldDesc = edMainFldDesc.Text;
            ChildFld = edChildFld.Text;
            ChildFldDesc = edChildFldDesc.Text;
        }

        /// <summary>
        /// Returns the name of the first table property that has a column with this name. Returns
        /// null when the name is found directly on the template, which makes it a top-level field,
        /// or when no table holds it. The direct lookup runs first, so a top-level field hides a
        /// column with the same name.
        /// </summary>
        private string GetFieldTable(string fieldName, VisualDocument tmpl)
        {
            if (tmpl.GetPropertyInfoByName(fieldName) == null)
            {
                foreach (var prop in tmpl.Properties)
                {
                    if (prop.Type == TypeProperty.TpTable)
                    {
                        var t = prop.GetPropertyByName(fieldName);
                        if (t != null)
                        {
                            return prop.Name;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same search as GetFieldTable, but returns the number formed by the table name from its
        /// fourth character on: if that part is "12" the result is 12.
        /// </summary>
        private int GetFieldTableIndex(string fieldName, VisualDocument tmpl)
        {
            if (tmpl.GetPropertyInfoByName(fieldName) == null)
            {
                foreach (var prop in tmpl.Properties)
                {
                    if (prop.Type == TypeProperty.TpTable)
                    {
                        var t = prop.GetPropertyByName(fieldName);
                        if (t != null)
                        {
                            return int.Parse(prop.Name.Substring(3));
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Returns the top-level property with this name if there is one, otherwise the first
        /// matching column of any table property, otherwise null.
        /// </summary>
        private PropertyInfo GetFieldInfo(string fieldName, VisualDocument tmpl)
        {
            var mainProp = tmpl.GetPropertyInfoByName(fieldName);
            if (mainProp == null)
            {
                foreach (var prop in tmpl.Properties)
                {
                    if (prop.Type == TypeProperty.TpTable)
                    {
                        mainProp = prop.GetPropertyByName(fieldName);
                        if (mainProp != null)
                        {
                            return mainProp;
                        }
                    }
                }
            }
            else
            {
                return mainProp;
            }

            return null;
        }

        private bool CheckFieldTypes()
        {
            // The closing handler has already checked that both names are non-empty, but
            // GetFieldInfo can still return null for a name missing from the template, and the
            // user is then asked to pick the fields again.
            var mainProp = GetFieldInfo(edMainFld.Text, MainTmpl);
            var childProp = GetFieldInfo(edChildFld.Text, ChildTmpl);
            if (mainProp == null || childProp == null)
            {
                MsgBox.Show("Оберіть два поля з документів");
                return false;
            }

            // Dictionary fields are compared by DicType, so one can link to a plain field of its
            // underlying type.
            var mainType = mainProp.Type != TypeProperty.TpDictionary ? mainProp.Type : mainProp.DicType;
            var childType = childProp.Type != TypeProperty.TpDictionary ? childProp.Type : childProp.DicType;

            // Tested before the inequality check so that a Date/DateTime pair passes even though
            // the two types differ.
            if (sameTypes.Contains(mainType) && sameTypes.Contains(childType))
            {
                return true;
            }
            if (mainType != childType)
            {
                MsgBox.Show("Неможливо зв'язати поля різного типу");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Top-level fields may link only to top-level fields, and each main table may map to just
        /// one child table and back. The loop finds the child table of the first link whose main
        /// field lies in mainTable, and the main table of the first link whose child field lies in
        /// childTable.
        /// </summary>
        private bool CheckFieldTables()
        {
            // CheckFieldTypes has already confirmed both fields exist, so null here means the
            // field is top-level.
            var mainTable = GetFieldTable(edMainFld.Text, MainTmpl);
            var childTable = GetFieldTable(edChildFld.Text, ChildTmpl);

            if (mainTable == null && childTable == null)
            {
                return true;
            }

            if (mainTable == null || childTable == null)
            {
                MsgBox.Show("Неможливо зв'язати поле динамічної таблиці та поле документа");
                return false;
            }

            string childMainTable = null;
            string mainChildTable = null;

            foreach (ZvitData.RdFldTransferDS.RDFLDTRANSFERFRow row in FldTable)
            {
                if (row.RowState == System.Data.DataRowState.Deleted)
                {
                    continue;
                }

                // A row whose child field is top-level gives null here, so a later row can still
                // fill this slot.
                if (childMainTable == null && GetFieldTable(row.MAINFLD, MainTmpl) == mainTable)
                {
                    childMainTable = GetFieldTable(row.CHILDFLD, ChildTmpl);
                }

                if (mainChildTable == null && GetFieldTable(row.CHILDFLD, ChildTmpl) == childTable)
                {
                    mainChildTable = GetFieldTable(row.MAINFLD, MainTmpl);
                }

                // Stops once both slots are filled, so later rows cannot change them.
                if (childMainTable != null && mainChildTable != null)
                {
                    break;
                }
            }

            // Example: an existing link joins a T1 column to a T5 column, and a new T1 column is
            // being linked to a T6 column. childMainTable is T5, which differs from T6, so the
            // link is refused. When no earlier link touches either table, both stay null and the
            // pair is accepted.
            if (childMainTable != null || mainChildTable != null)
            {
                if (mainTable != mainChildTable || childTable != childMainTable)
                {
                    MsgBox.Show("Неможливо зв'язати поле динамічної таблиці " + mainTable + " з полем динамічної таблиці " +
                                childTable + " так, як існує зв'язок таблиці " + mainChildTable + " з таблицею " +
                                childMainTable);
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Checks run only when closing with OK, set by btOk. They run in order: both names set,
        /// types compatible, tables consistent. Any failure shows a message and cancels the close,
        /// so the dialog stays open.
        /// </summary>
        private void FormRtfFromDocSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
            {
                return;
            }

            if (string.IsNullOrEmpty(edMainFld.Text) || string.IsNullOrEmpty(edChildFld.Text))
            {
                MsgBox.Show("Оберіть два поля з документів");
                e.Cancel = true;
            }
            else if (!CheckFieldTypes())
            {
                e.Cancel = true;
            }
            else if (!CheckFieldTables())
            {
                e.Cancel = true;
            }

            // Values are copied back only when no check cancelled the close.
            if (!e.Cancel)
            {
                DataFromControls();
            }
        }

        #region UltraTextEditor

        /// <summary>
        /// The name editors are read-only, so this button is the only way to change the field. A
        /// cancelled pick leaves all three editors unchanged.
        /// </summary>
        private void edMainFld_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (GetSelectFld(true, out string fldName, out string fldDesc))
            {
                edMainFld.Text = fldName;
                edMainFldDesc.Text = fldDesc;
                edMainFldType.Text = GetFieldType(edMainFld.Text, MainTmpl);
            }
        }

        private void edChildFld_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (GetSelectFld(false, out string fldName, out string fldDesc))
            {
                edChildFld.Text = fldName;
                edChildFldDesc.Text = fldDesc;
                edChildFldType.Text = GetFieldType(edChildFld.Text, ChildTmpl);
            }
        }

        #endregion

        #region UltraTextEditor

        /// <summary>
        /// Builds the pick list for one side and shows it through FormZvitSpr.GetRecord. Returns
        /// true with the chosen NAME and DESC, or false with both out values left empty.
        /// </summary>
        private bool GetSelectFld(bool mainDoc, out string fldName, out string fldDesc)
        {
            var tmpl = mainDoc ? MainTmpl : ChildTmpl;
            var curFld = mainDoc ? edMainFld.Text : edChildFld.Text;
            fldName = fldDesc = string.Empty;

            var usedFlds = new System.Collections.Generic.List<string>();
            if (!mainDoc || AlwaysFilterSelectedFields)
            {
                foreach (ZvitData.RdFldTransferDS.RDFLDTRANSFERFRow row in FldTable)
                {
                    if (row.RowState != System.Data.DataRowState.Deleted)
                    {
                        var fld = mainDoc ? row.MAINFLD : row.CHILDFLD;
                        // The field currently shown in the editor stays in the list, so the user
                        // can pick it again.
                        if (curFld != fld)
                        {
                            usedFlds.Add(fld);
                        }
                    }
                }
            }
            // Sorting is required by BinarySearch below; both use the default string comparer.
            usedFlds.Sort();

            var table = new System.Data.DataTable();
            table.Columns.Add("CODE").ExtendedProperties.Add("invisible", 1);
            table.Columns.Add("NUM").ExtendedProperties.Add("invisible", 1);
            table.Columns.Add("NAME").Caption = "Поле";
            table.Columns.Add("DESC").Caption = "Опис";

            var cnt = 0;
            foreach (PropertyInfo prop in tmpl.Properties)
            {
                // Table properties themselves are never listed; their columns are flattened into
                // the list unless IgnoreDocTables is set.
                if (prop.Type == TypeProperty.TpTable)
                {
                    if (!IgnoreDocTables)
                    {
                        foreach (PropertyInfo propT in prop.PropertyTable)
                        {
                            if (usedFlds.BinarySearch(propT.Name) < 0)
                            {
                                // Arguments are evaluated left to right, so CODE gets cnt before
                                // the increment and NUM gets the same value: rows get 0,0 then 1,1
                                // and so on.
                                table.Rows.Add(cnt, cnt++, propT.Name, propT.Description);
                            }
                        }
                    }
                }
                else if (usedFlds.BinarySearch(prop.Name) < 0)
                {
                    table.Rows.Add(cnt, cnt++, prop.Name, prop.Description);
                }
            }

            table.ExtendedProperties.Add("dtreadonly", true);

            var rec = FormZvitSpr.GetRecord(table, string.Empty, string.Empty);
            // A null or empty record means the picker closed without a choice.
            if (rec != null && rec.Count > 0)
            {
                fldName = rec["NAME"].ToString();
                fldDesc = rec["DESC"].ToString();
                return true;
            }

            return false;
        }

        #endregion

        #endregion

        #region Buttons

        #endregion

        #region System
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both name editors are read-only, and their "…" buttons are wired to the pick handlers.
        /// btOk carries DialogResult.OK and is the AcceptButton, and FormClosing is hooked to the
        /// validating handler.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton edMainFld_ButtonsRight_Button0 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton edChildFld_ButtonsRight_Button0 = new Infragistics.Win.UltraWinEditors.EditorButton();
            panel1 = new Panel();
            lblMainDoc = new Infragistics.Win.Misc.UltraLabel();
            edMainFld = new UltraTextEditor();
            edMainFldDesc = new UltraTextEditor();
            edChildFldDesc = new UltraTextEditor();
            edChildFld = new UltraTextEditor();
            lblChildDoc = new Infragistics.Win.Misc.UltraLabel();
            edMainFldType = new UltraTextEditor();
            edChildFldType = new UltraTextEditor();
            btOk = new SimpleButton();
            btCancel = new SimpleButton();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(edMainFld)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edMainFldDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edChildFldDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edChildFld)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edMainFldType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edChildFldType)).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(btOk);
            panel1.Controls.Add(btCancel);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 255);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(336, 37);
            panel1.TabIndex = 4;
            // 
            // lblMainDoc
            // 
            lblMainDoc.AutoSize = true;
            lblMainDoc.Location = new System.Drawing.Point(8, 8);
            lblMainDoc.Name = "lblMainDoc";
            lblMainDoc.Size = new System.Drawing.Size(147, 14);
            lblMainDoc.TabIndex = 1;
            lblMainDoc.Text = "Поле головного документа";
            // 
            // edMainFld
            // 
            edMainFld_ButtonsRight_Button0.Text = "…";
            this.edMainFld.ButtonsRight.Add(edMainFld_ButtonsRight_Button0);
            this.edMainFld.Location = new System.Drawing.Point(40, 32);
            this.edMainFld.Name = "edMainFld";
            this.edMainFld.ReadOnly = true;
            this.edMainFld.Size = new System.Drawing.Size(128, 21);
            this.edMainFld.TabIndex = 0;
            this.edMainFld.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edMainFld_EditorButtonClick);
            // 
            // edMainFldDesc
            // 
            this.edMainFldDesc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.edMainFldDesc.Location = new System.Drawing.Point(40, 64);
            this.edMainFldDesc.Name = "edMainFldDesc";
            this.edMainFldDesc.ReadOnly = true;
            this.edMainFldDesc.Size = new System.Drawing.Size(280, 21);
            this.edMainFldDesc.TabIndex = 1;
            // 
            // edChildFldDesc
            // 
            this.edChildFldDesc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.edChildFldDesc.Location = new System.Drawing.Point(40, 186);
            this.edChildFldDesc.Name = "edChildFldDesc";
            this.edChildFldDesc.ReadOnly = true;
            this.edChildFldDesc.Size = new System.Drawing.Size(280, 21);
            this.edChildFldDesc.TabIndex = 3;
            // 
            // edChildFld
            // 
            edChildFld_ButtonsRight_Button0.Text = "…";
            this.edChildFld.ButtonsRight.Add(edChildFld_ButtonsRight_Button0);
            this.edChildFld.Location = new System.Drawing.Point(40, 154);
            this.edChildFld.Name = "edChildFld";
            this.edChildFld.ReadOnly = true;
            this.edChildFld.Size = new System.Drawing.Size(128, 21);
            this.edChildFld.TabIndex = 2;
            this.edChildFld.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edChildFld_EditorButtonClick);
            // 
            // lblChildDoc
            // 
            this.lblChildDoc.AutoSize = true;
            this.lblChildDoc.Location = new System.Drawing.Point(8, 130);
            this.lblChildDoc.Name = "lblChildDoc";
            this.lblChildDoc.Size = new System.Drawing.Size(151, 14);
            this.lblChildDoc.TabIndex = 4;
            this.lblChildDoc.Text = "Поле дочірнього документа";
            // 
            // edMainFldType
            // 
            this.edMainFldType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.edMainFldType.Location = new System.Drawing.Point(40, 96);
            this.edMainFldType.Name = "edMainFldType";
            this.edMainFldType.ReadOnly = true;
            this.edMainFldType.Size = new System.Drawing.Size(280, 21);
            this.edMainFldType.TabIndex = 5;
            // 
            // edChildFldType
            // 
            this.edChildFldType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.edChildFldType.Location = new System.Drawing.Point(40, 219);
            this.edChildFldType.Name = "edChildFldType";
            this.edChildFldType.ReadOnly = true;
            this.edChildFldType.Size = new System.Drawing.Size(280, 21);
            this.edChildFldType.TabIndex = 6;
            // 
            // btOk
            // 
            this.btOk.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.AutoWidthInLayoutControl = true;
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(152, 8);
            this.btOk.Name = "btOk";
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 0;
            this.btOk.Text = "ОК";
            // 
            // btCancel
            // 
            this.btCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(248, 8);
            this.btCancel.Name = "btCancel";
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Скасувати";
            // 
            // FormRtfFromDocSetting
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(336, 292);
            this.Controls.Add(this.edChildFldType);
            this.Controls.Add(this.edMainFldType);
            this.Controls.Add(this.edChildFldDesc);
            this.Controls.Add(this.edChildFld);
            this.Controls.Add(this.lblChildDoc);
            this.Controls.Add(this.edMainFldDesc);
            this.Controls.Add(this.edMainFld);
            this.Controls.Add(this.lblMainDoc);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormRtfFromDocSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Перенос полів";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRtfFromDocSetting_FormClosing);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edMainFld)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edMainFldDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edChildFldDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edChildFld)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edMainFldType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edChildFldType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

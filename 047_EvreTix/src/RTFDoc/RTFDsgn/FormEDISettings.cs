/*
 * Lets a user bind a document's properties to the tables and fields of an EDI document
 * description, chosen per provider and document type. Edits go to a copy that is written back to
 * the document only when the dialog closes with OK. Selecting the first provider loads its
 * document types; selecting a type rebuilds the working entry for that provider and calls
 * LoadDocDesc, which lays out one grid row per table and field. Each row editor carries its
 * EDITransformTable or EDITransformField in Tag, so its change handler writes straight into the
 * working copy. While rows are built, bindings to properties the document no longer has are
 * cleared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Common.UI;
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using Dev = DevExpress;
using MELVILIA;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.EDI;

namespace EvreTix.RTFDoc.RTFDsgn
{
    /// <summary>
    ///     Форма налаштувань транформації документа згідно формату EDI
    /// </summary>
    public class FormEDISettings : FormZBase
    {
        /// <summary>
        /// The document being configured; its transform is read in the constructor and replaced
        /// through SetEDITransformDesc only on an OK close.
        /// </summary>
        RTFDocument _RTFDocument;

        /// <summary>
        /// Source of the provider names, each provider's document types and the template
        /// description of each document, filled by the factory in the constructor.
        /// </summary>
        IEDITransformSetDesc _ITransformDesc;

        /// <summary>
        /// Working copy edited by the form, keyed by provider name in ProviderDoc, so each provider
        /// holds at most one document description.
        /// </summary>
        EDITransformDesc _CurEDITransform;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton ultraButton2;
        private DevExpress.XtraEditors.SimpleButton ultraButton1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private UltraComboEditor cmbProvider;
        private UltraComboEditor cmbDocType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.TableLayoutPanel pnlSet;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        #endregion

        /// <summary>
        /// Обрана назва системи інспередачі
        /// </summary>
        string CurProvider => cmbProvider.SelectedItem?.DataValue?.ToString();

        /// <summary>
        /// Обрана назва документа
        /// </summary>
        string CurDocType => cmbDocType.SelectedItem?.DataValue?.ToString();

        /// <summary>
        /// Поточна опис документа
        /// </summary>
        EDITransformDoc CurProviderDoc => _CurEDITransform.ProviderDoc.TryGetValue(CurProvider, out var tdoc) ? tdoc : null;

        /// <summary>
        /// The working copy and its non-null ProviderDoc must exist before LoadProviders runs.
        /// Selecting a provider there starts the handlers that read CurProviderDoc and write into
        /// ProviderDoc.
        /// </summary>
        public FormEDISettings(RTFDocument rtfDoc)
        {
            _RTFDocument = rtfDoc;

            EDITransformFactory.GetTransformSetDesc(out _ITransformDesc);

            // The document's transform is cloned rather than edited, so closing with Cancel leaves
            // it unchanged.
            if (_RTFDocument.EDITransform == null)
                _CurEDITransform = new EDITransformDesc();
            else
                _CurEDITransform = _RTFDocument.EDITransform.Clone();

            if (_CurEDITransform.ProviderDoc == null)
                _CurEDITransform.ProviderDoc = new Dictionary<string, EDITransformDoc>();

            InitializeComponent();

            // The cancel button gets the custom button style only outside OLE interop mode.
            if (ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.OLE)
            {
                CustomControls.SetButtonsStyle(ultraButton2);
            }

            LoadProviders();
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
        /// Завантажити поставщиків послуг
        /// </summary>
        void LoadProviders()
        {
            // Each provider name is used as both the item value and its display text.
            List<string> prs = _ITransformDesc.GetProviders();

            cmbProvider.Items.Clear();
            foreach (string pr in prs)
            {
                cmbProvider.Items.Add(pr, pr);

            }
            // Setting the index changes the value and so runs cmbProvider_ValueChanged, which
            // loads the document types. With no providers nothing is selected and the rest of the
            // form stays empty.
            if (cmbProvider.Items.Count > 0)
                cmbProvider.SelectedIndex = 0;
        }

        /// <summary>
        /// Завантажити доступні документи для поточного профайлу
        /// </summary>
        void LoadDoctypes()
        {
            try
            {
                var ds = _ITransformDesc.GetProviderDocs(CurProvider);
                // The handler is detached while the list is cleared, so removing the selected item
                // does not rebuild the working document. It is reattached before the new selection
                // below, so that selection does run it.
                cmbDocType.ValueChanged -= cmbDocType_ValueChanged;
                cmbDocType.Items.Clear();
                cmbDocType.ValueChanged += cmbDocType_ValueChanged;
                // The blank first item means no document for this provider; choosing it removes
                // the provider's entry in cmbDocType_ValueChanged.
                cmbDocType.Items.Add(string.Empty, string.Empty);
                foreach (var dc in ds)
                {
                    cmbDocType.Items.Add(dc, dc);
                }
                // After the blank item was added the count is at least one.
                if (cmbDocType.Items.Count > 0)
                {
                    // A document already held for this provider is reselected by name. For
                    // example, a saved document "X" selects item "X". If the provider no longer
                    // offers "X", index 0, the blank item, is selected instead.
                    var edoc = CurProviderDoc;
                    if (edoc != null)
                    {
                        foreach (var item in cmbDocType.Items)
                        {
                            if (item.DataValue.ToString() == edoc.Name)
                            {
                                cmbDocType.SelectedItem = item;
                                break;
                            }
                        }
                        if (cmbDocType.SelectedItem == null)
                            cmbDocType.SelectedIndex = 0;
                    }
                    else
                        cmbDocType.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // Failures while listing document types are shown to the user instead of being
                // thrown.
                MsgBox.Show("Помилка: " + ex.Message);
            }
        }

        /// <summary>
        /// Завантажити опис підключення документа
        /// </summary>
        void LoadDocDesc()
        {
            // Builds the settings grid in three sections: tables, then header fields, then the
            // fields of each table. Bindings are checked against the document on the way.
            SuspendLayout();

            // Сховуємо таблицю
            pnlSet.Size = new Size(0, 0);
            // The grid is shrunk and undocked while rows are rebuilt, and docked to Fill again at
            // the end.
            pnlSet.Dock = DockStyle.None;
            pnlSet.SuspendLayout();

            // Each removed control is disposed, because removing it from Controls alone does not
            // release it.
            while (pnlSet.Controls != null && pnlSet.Controls.Count > 0)
            {
                var c = pnlSet.Controls[0];
                pnlSet.Controls.RemoveAt(0);
                c.Dispose();
            }
            // Row count and styles are reset so that AddSetRow numbers the new rows from 0.
            pnlSet.RowCount = 0;
            pnlSet.RowStyles.Clear();

            // The blank document type shows only a prompt header.
            if (string.IsNullOrEmpty(CurDocType))
            {
                AddSetHeader("Оберіть тип документа");
            }
            else
            {
                try
                {
                    var cur_doc = CurProviderDoc;
                    // Додаємо таблиці
                    if (cur_doc.Tables != null && cur_doc.Tables.Count > 0)
                    {
                        AddSetHeader("Таблиці:");
                        foreach (EDITransformTable tab in cur_doc.Tables)
                        {
                            // A table bound to a property the document no longer has loses its
                            // binding. So do all fields of that table, because their names are
                            // looked up inside the table's property.
                            if (!string.IsNullOrEmpty(tab.PropertyName)
                                && _RTFDocument.GetPropertyInfoByName(tab.PropertyName) == null)
                            {
                                tab.PropertyName = null;
                                if (cur_doc.Fields!=null && cur_doc.Fields.Count > 0)
                                {
                                    foreach (var ifld in cur_doc.Fields)
                                    {
                                        if (ifld.TableNum == tab.TableNum)
                                            ifld.PropertyName = null;
                                    }
                                }
                            }
                            AddSetTableRow(tab);
                        }
                    }

                    // Header fields are those with TableNum zero or less. Fields with a positive
                    // TableNum are shown under the table with the same number.
                    if (cur_doc.Fields != null && cur_doc.Fields.Count > 0)
                    {
                        // Додаємо шапку документа
                        AddSetHeader("Поля документа:");
                        foreach (EDITransformField fld in cur_doc.Fields)
                        {
                            if (fld.TableNum <= 0)
                            {
                                // Header field bindings are checked against the document's own
                                // property names.
                                if (!string.IsNullOrEmpty(fld.PropertyName)
                                    && _RTFDocument.GetPropertyInfoByName(fld.PropertyName) == null)
                                        fld.PropertyName = null;

                                AddSetFieldRow(fld);
                            }
                        }


                        // Додаємо поля табличної частини
                        if (cur_doc.Tables != null)
                            foreach (EDITransformTable tab in cur_doc.Tables)
                            {
                                AddSetHeader("Поля таблиці " + '\"' + tab.Description + '\"' + ":");

                                // Table fields are checked against the bound table property. If
                                // the table has no binding, every binding of its fields is
                                // dropped. For example, table 1 bound to property T keeps field
                                // binding "Qty" only if T has a property "Qty".
                                MELVILIA.Document.MetaInfo.PropertyInfo tabpinfo = null;
                                if (!string.IsNullOrEmpty(tab.PropertyName))
                                    tabpinfo = _RTFDocument.GetPropertyInfoByName(tab.PropertyName);
                                foreach (EDITransformField fld in cur_doc.Fields)
                                {
                                    if (fld.TableNum == tab.TableNum)
                                    {
                                        if (!string.IsNullOrEmpty(fld.PropertyName))
                                        {
                                            if (tabpinfo == null)
                                                fld.PropertyName = null;
                                            else
                                            {
                                                if (tabpinfo.GetPropertyByName(fld.PropertyName) == null)
                                                    fld.PropertyName = null;
                                            }
                                        }

                                        AddSetFieldRow(fld);
                                    }
                                }
                            }
                    }
                }
                catch (Exception ex)
                {
                    MsgBox.Show("Помилка: " + ex.Message);
                }
            }
            // Layout is resumed without an immediate pass, the grid is docked back to Fill, and a
            // single PerformLayout then arranges everything.
            pnlSet.ResumeLayout(false);
            this.ResumeLayout(false);
            pnlSet.Dock = DockStyle.Fill;
            PerformLayout();
        }

        /// <summary>
        /// Додати рядок в форму налаштувань
        /// </summary>
        /// <returns></returns>
        int AddSetRow()
        {
            // Returns the new row's index, which is the row count before the increment; the first
            // call after a reset returns 0. Each new row is a fixed 36 pixels high.
            var ix = pnlSet.RowCount;
            pnlSet.RowCount++;
            pnlSet.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            return ix;
        }

        /// <summary>
        /// Додати заголовок таблиці
        /// </summary>
        /// <param name="text"></param>
        void AddSetHeader(string text)
        {
            // A header takes two rows. The first holds a bold label spanning all three columns;
            // the second, 18 pixels high, holds a 1-pixel gray line as a separator.
            var lbl = new UltraLabel();
            int ix = AddSetRow();
            lbl.Text = text;
            lbl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lbl.Appearance.FontData.Bold = DefaultableBoolean.True;
            lbl.Appearance.TextVAlign = VAlign.Middle;
            pnlSet.Controls.Add(lbl);
            pnlSet.SetColumn(lbl, 0);
            pnlSet.SetRow(lbl, ix);
            pnlSet.SetColumnSpan(lbl, 3);

            ix = AddSetRow();
            pnlSet.RowStyles[ix].Height = 18F;
            lbl = new UltraLabel();
            lbl.AutoSize = false;
            lbl.Height = 1;
            lbl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbl.Appearance.BackColor = Color.Gray;
            lbl.UseAppStyling = false;
            pnlSet.Controls.Add(lbl);
            pnlSet.SetColumn(lbl, 0);
            pnlSet.SetRow(lbl, ix);
            pnlSet.SetColumnSpan(lbl, 3);

        }

        /// <summary>
        /// Додати рядок зв"язку таблиці
        /// </summary>
        /// <param name="tab"></param>
        void AddSetTableRow(EDITransformTable tab)
        {
            // A table row shows the table description in column 0 and, in column 2, a drop-down of
            // the document's table-type properties. Column 1 stays empty.
            var lbl = new UltraLabel();
            var edit = new UltraComboEditor();

            int ix = AddSetRow();

            lbl.Text = tab.Description;
            lbl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            pnlSet.Controls.Add(lbl);
            pnlSet.SetColumn(lbl, 0);
            pnlSet.SetRow(lbl, ix);

            edit.DropDownStyle = DropDownStyle.DropDownList;
            edit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // TableComboEditorButtonClick reads the table description back from Tag.
            edit.Tag = tab;
            // The blank item lets the user clear the table binding.
            edit.Items.Add(string.Empty);
            foreach (var info in _RTFDocument.Properties)
            {
                if (info.Type == MELVILIA.Document.MetaInfo.TypeProperty.Table)
                {
                    var item =edit.Items.Add(info.Name);
                    if (info.Name == tab.PropertyName)
                        edit.SelectedItem = item;
                }
            }
            pnlSet.Controls.Add(edit);
            pnlSet.SetColumn(edit, 2);
            pnlSet.SetRow(edit, ix);
            // The handler is attached only after the current binding is selected, so preselecting
            // does not reset the table's field bindings.
            edit.ValueChanged += TableComboEditorButtonClick;
        }


        /// <summary>
        /// Додати рядок зв"язку поля
        /// </summary>
        /// <param name="fld"></param>
        void AddSetFieldRow(EDITransformField fld)
        {
            // A field row has three columns: the description, the last segment of XmlPath, and a
            // text editor holding the bound property name with a "…" picker button.
            UltraLabel lbl0;

            var edit = new UltraTextEditor();

            int ix = AddSetRow();

            lbl0 = new UltraLabel();
            lbl0.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lbl0.Text = fld.Description;
            pnlSet.Controls.Add(lbl0);
            pnlSet.SetColumn(lbl0, 0);
            pnlSet.SetRow(lbl0, ix);

            lbl0 = new UltraLabel();
            lbl0.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // For example, XmlPath "A.B.C" shows "C", and a path without dots is shown whole.
            var ls = fld.XmlPath.LastIndexOf('.');
            if (ls < 0)
                lbl0.Text = fld.XmlPath;
            else
                lbl0.Text = fld.XmlPath.Substring(ls + 1);
            pnlSet.Controls.Add(lbl0);
            pnlSet.SetColumn(lbl0, 1);
            pnlSet.SetRow(lbl0, ix);

            // The text is set before ValueChanged is hooked, so filling the row does not write
            // back into PropertyName.
            edit.Text = fld.PropertyName;
            edit.ButtonsRight.Add(new EditorButton() { Text = "…" });
            edit.EditorButtonClick += FieldComboEditorButtonClick;
            edit.ValueChanged += FieldEditorValueChanged;

            edit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            edit.Tag = fld;
            pnlSet.Controls.Add(edit);
            pnlSet.SetColumn(edit, 2);
            pnlSet.SetRow(edit, ix);
        }

        /// <summary>
        /// Обрати поле документа
        /// </summary>
        /// <param name="ed"></param>
        void SelectField(UltraTextEditor ed)
        {
            // Header fields open the picker with no table name. Table fields open it scoped to
            // their table's bound property, found by matching TableNum in the current document.
            var fld = ed.Tag as EDITransformField;

            string tablename = null;
            if (fld == null)
                return;
            if (fld.TableNum > 0)
            {
                EDITransformTable tab = null;
                var cdoc = CurProviderDoc;
                if (cdoc == null)
                    return;
                if (cdoc.Tables != null)
                {
                    foreach (EDITransformTable t in cdoc.Tables)
                    {
                        if (t.TableNum == fld.TableNum)
                        {
                            tab = t;
                            break;
                        }
                    }
                }
                // A table field cannot be picked until its table is bound to a property.
                if (tab == null || string.IsNullOrEmpty(tab.PropertyName))
                {
                    MsgBox.Show("Спочатку налаштуйте зв'язок таблиць документа");
                    return;
                }
                tablename = tab.PropertyName;
            }

            using (FormEDISelFld frm = new FormEDISelFld(_RTFDocument, tablename))
            {
                if (frm.ShowDialog(this) != DialogResult.OK || frm.SelectedItem == null)
                    return;
                // Only the editor text is set here; FieldEditorValueChanged is where editor text
                // is copied into the field.
                ed.Text = frm.SelectedItem.Name;
            }
        }

        void cmbProvider_ValueChanged(object sender, EventArgs e)
        {
            // Reloading the types selects one, which in turn rebuilds the grid for the new
            // provider.
            LoadDoctypes();
        }

        void cmbDocType_ValueChanged(object sender, EventArgs e)
        {
            // Reconciles the working copy with the selected type before the grid is rebuilt.
            var cdoc = CurProviderDoc;
            
            // зміна документа
            if (cdoc==null || cdoc.Name!=CurDocType)
            {
                // The blank type removes the provider's entry, so the saved transform has no
                // document for that provider.
                if (string.IsNullOrEmpty(CurDocType))
                {
                    if (_CurEDITransform.ProviderDoc.ContainsKey(CurProvider))
                        _CurEDITransform.ProviderDoc.Remove(CurProvider);
                }
                else
                {
                    // A different type starts from a fresh clone of the provider's template, with
                    // no bindings carried over.
                    EDITransformDoc dto = _ITransformDesc.GetProviderDoc(CurProvider, CurDocType).Clone();
                    _CurEDITransform.ProviderDoc[CurProvider] = dto;
                }
            }
            // той самий документ
            else if (cdoc.Name == CurDocType)
            {
                // The same type, as when the provider's list is reloaded, also takes a fresh
                // template clone but carries bindings over. Tables match by TableNum, and fields
                // by TableNum plus XmlPath. Template items with no match stay unbound, and old
                // items missing from the template are dropped.
                EDITransformDoc dto = _ITransformDesc.GetProviderDoc(CurProvider, CurDocType).Clone();
                // переносимо прив"язки таблиц
                if (dto.Tables!=null && cdoc.Tables!=null)
                {
                    foreach (var tab in dto.Tables)
                        foreach (var itab in cdoc.Tables)
                        {
                            if (tab.TableNum == itab.TableNum)
                            {
                                tab.PropertyName = itab.PropertyName;
                                break;
                            }
                        }
                }
                // переносимо прив'язки полей
                if (dto.Fields != null && cdoc.Fields != null)
                {
                    foreach (var fld in dto.Fields)
                        foreach (var ifld in cdoc.Fields)
                        {
                            if (fld.TableNum == ifld.TableNum && fld.XmlPath == ifld.XmlPath)
                            {
                                fld.PropertyName = ifld.PropertyName;
                                break;
                            }
                        }
                }
                _CurEDITransform.ProviderDoc[CurProvider] = dto;
            }
            // The grid is rebuilt on every change of selection.
            LoadDocDesc();
        }

        void FieldEditorValueChanged(object sender, EventArgs e)
        {
            var edit = sender as UltraTextEditor;
            var fld = edit.Tag as EDITransformField;
            // The trimmed text is stored, so a cleared editor leaves an empty string rather than
            // null.
            fld.PropertyName = edit.Text.Trim();
        }
        /// <summary>
        /// Finds the current document's table with the same TableNum as the row's table, adding a
        /// new one if a non-empty property is chosen and none exists. When the binding changes, the
        /// bindings of all fields of that table are cleared in the data and in their editors.
        /// </summary>
        void TableComboEditorButtonClick(object sender, EventArgs e)
        {
            var edit = sender as UltraComboEditor;
            var fld = edit.Tag as EDITransformTable;
            EDITransformTable tab = null;
            var cdoc = CurProviderDoc;
            if (cdoc == null)
                return;
            if (cdoc.Tables == null)
                cdoc.Tables = new List<EDITransformTable>();
            foreach (EDITransformTable t in cdoc.Tables)
            {
                if (t.TableNum == fld.TableNum)
                {
                    tab = t;
                    break;
                }
            }
            if (!string.IsNullOrEmpty(edit.Value.ToString())
                && tab==null)
            {
                tab = new EDITransformTable();
                tab.TableNum = fld.TableNum;
                tab.Description = fld.Description;
                cdoc.Tables.Add(tab);
            }
            if (tab == null)
                return;
            // The comparison is made before the assignment so that an unchanged value keeps the
            // existing field bindings.
            var chgfld = tab.PropertyName!=edit.Value.ToString();
            tab.PropertyName = edit.Value.ToString();
            if (chgfld)
            {
                foreach (var efld in cdoc.Fields)
                {
                    if (efld.TableNum == tab.TableNum)
                    {
                        efld.PropertyName = null;
                        foreach (Control ctl in pnlSet.Controls)
                        {
                            if (ctl.Tag is EDITransformField ifld)
                            {
                                // The field's editor is matched by XmlPath and TableNum, and the
                                // search stops at the first match.
                                if (ifld.XmlPath==efld.XmlPath && ifld.TableNum==efld.TableNum)
                                {
                                    if (!(ctl is UltraTextEditor ued))
                                        break;
                                    ued.Text = null;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

        }

        void FieldComboEditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            SelectField(sender as UltraTextEditor);
        }

        /// <summary>
        /// DialogResult is OK only through the OK button. Any other close leaves the document's
        /// transform as it was.
        /// </summary>
        void FormEDISettings_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
                _RTFDocument.SetEDITransformDesc(_CurEDITransform);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlSet = new System.Windows.Forms.TableLayoutPanel();
            this.cmbDocType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbProvider = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.ultraButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDocType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProvider)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSet
            // 
            this.pnlSet.AutoScroll = true;
            this.pnlSet.ColumnCount = 3;
            this.pnlSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnlSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pnlSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pnlSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSet.Location = new System.Drawing.Point(8, 0);
            this.pnlSet.Name = "pnlSet";
            this.pnlSet.RowCount = 2;
            this.pnlSet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlSet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlSet.Size = new System.Drawing.Size(657, 624);
            this.pnlSet.TabIndex = 5;
            // 
            // cmbDocType
            // 
            this.cmbDocType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbDocType.Location = new System.Drawing.Point(520, 8);
            this.cmbDocType.Name = "cmbDocType";
            this.cmbDocType.Size = new System.Drawing.Size(144, 21);
            this.cmbDocType.TabIndex = 4;
            this.cmbDocType.ValueChanged += new System.EventHandler(this.cmbDocType_ValueChanged);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(392, 8);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(86, 14);
            this.ultraLabel2.TabIndex = 3;
            this.ultraLabel2.Text = "Тип документа:";
            // 
            // cmbProvider
            // 
            this.cmbProvider.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbProvider.Location = new System.Drawing.Point(184, 8);
            this.cmbProvider.Name = "cmbProvider";
            this.cmbProvider.Size = new System.Drawing.Size(144, 21);
            this.cmbProvider.TabIndex = 2;
            this.cmbProvider.ValueChanged += new System.EventHandler(this.cmbProvider_ValueChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(8, 8);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(142, 14);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "Постачальник послуг EDI:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraButton2);
            this.panel1.Controls.Add(this.ultraButton1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 664);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(673, 36);
            this.panel1.TabIndex = 0;
            // 
            // ultraButton2
            // 
            this.ultraButton2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraButton2.Appearance.Options.UseFont = true;
            this.ultraButton2.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButton2.Location = new System.Drawing.Point(592, 8);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(75, 23);
            this.ultraButton2.TabIndex = 1;
            this.ultraButton2.Text = "Скасувати";
            // 
            // ultraButton1
            // 
            this.ultraButton1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraButton1.Appearance.Options.UseFont = true;
            this.ultraButton1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButton1.Location = new System.Drawing.Point(504, 8);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(75, 23);
            this.ultraButton1.TabIndex = 0;
            this.ultraButton1.Text = "ОК";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmbProvider);
            this.panel2.Controls.Add(this.ultraLabel1);
            this.panel2.Controls.Add(this.ultraLabel2);
            this.panel2.Controls.Add(this.cmbDocType);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(673, 40);
            this.panel2.TabIndex = 6;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pnlSet);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 40);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.panel3.Size = new System.Drawing.Size(673, 624);
            this.panel3.TabIndex = 7;
            // 
            // FormEDISettings
            // 
            this.AcceptButton = this.ultraButton1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(673, 700);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "FormEDISettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Налаштування обміну EDI";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEDISettings_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.cmbDocType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProvider)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}

/*
 * Shows a dialog where the user chooses a department code for each entry of the supplied document
 * dictionary, with associated documents listed as child rows. The constructor builds a two-table
 * DataSet linked on PEDRPOU and binds the grid to it. The department dropdown is filled when
 * opened, and a list loaded from the address book is stored back into the caller's dictionary. On
 * an OK close, codes not yet known are checked through NaklHelper.FillPartnerInfo; only if that
 * succeeds are the codes written into the Dept of the dictionary keys, otherwise closing is
 * cancelled. Run wraps construction and ShowDialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using ZvitData;
using EvreTix.Nakl;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace EvreTix.RTFDoc.RTFView
{
    public class FormChoosePartnDept : FormZBase
    {
        /// <summary>
        /// One value list shared by all PDEPT cells; it is cleared and refilled for the clicked row
        /// each time a dropdown opens.
        /// </summary>
        private Infragistics.Win.ValueList _VlDept;

        /// <summary>
        /// The caller's own dictionary: a null list marks an entry whose departments are not loaded
        /// yet, and its keys get Dept set on a confirmed close.
        /// </summary>
        Dictionary<PrimaryDocInfo, List<string>> _RtfDocsInfo;

        DataSet _DS;
        /// <summary>
        /// Rows for codes that still need checking; filled in FormClosing and passed to
        /// NaklHelper.FillPartnerInfo.
        /// </summary>
        DataTable _AddAddrInfo;
        Dictionary<PrimaryDocInfo, List<PrimaryDocInfo>> _AssocDocs;

        public FormChoosePartnDept(Dictionary<PrimaryDocInfo, List<string>> docsInfo, Dictionary<PrimaryDocInfo, List<PrimaryDocInfo>> partnAssocDocsInfo)
        {
            InitializeComponent();

            if (Client.Globals.InteropMode != PrgInteropMode.Dalrizo)
                Common.UI.CustomControls.SetButtonsStyle(bCancel);

            CenterToParent();

            _AssocDocs = partnAssocDocsInfo;

            // Column set handed to FillPartnerInfo; this form fills only edrpou, dept_pok and st.
            _AddAddrInfo = new DataTable();
            _AddAddrInfo.Columns.Add("edrpou", typeof(string));
            _AddAddrInfo.Columns.Add("ipn", typeof(string));
            _AddAddrInfo.Columns.Add("st", typeof(int));
            _AddAddrInfo.Columns.Add("stname", typeof(string));
            _AddAddrInfo.Columns.Add("name", typeof(string));
            _AddAddrInfo.Columns.Add("certificate", typeof(string));
            _AddAddrInfo.Columns.Add("dept_pok", typeof(string));
            _AddAddrInfo.Columns.Add("codends", typeof(string));

            _DS = new DataSet();
            DataTable partnDT = new DataTable("PARTNER");
            partnDT.Columns.Add("PEDRPOU", typeof(string));
            partnDT.Columns.Add("PNAME", typeof(string));
            partnDT.Columns.Add("PDEPT", typeof(string));

            DataTable partnDocsDT = new DataTable("DOC");
            partnDocsDT.Columns.Add("DOCCODE", typeof(long));
            partnDocsDT.Columns.Add("DOCNAME", typeof(string));
            partnDocsDT.Columns.Add("DOCNUM", typeof(string));
            partnDocsDT.Columns.Add("DOCDATE", typeof(DateTime));
            partnDocsDT.Columns.Add("PEDRPOU", typeof(string));

            _DS.Tables.Add(partnDT);
            _DS.Tables.Add(partnDocsDT);
            // The relation also makes PEDRPOU unique in PARTNER, so two dictionary keys with the
            // same Edrpou cannot both be added.
            _DS.Relations.Add("PARTNER_DOC", partnDT.Columns["PEDRPOU"], partnDocsDT.Columns["PEDRPOU"]);

            // Parent rows go in before DOC rows, because the relation's foreign key rejects a DOC
            // row whose PEDRPOU has no PARTNER row.
            foreach (var kvp in docsInfo)
            {
                partnDT.Rows.Add(kvp.Key.Edrpou, kvp.Key.DocPtnName, null);
            }

            foreach (var kvp in _AssocDocs)
            {
                // kvp.Key - документ, с которым ассоциирован набор (список) документов kvp.Value
                foreach (var assocDocCode in kvp.Value)
                {
                    // A date is shown only when set and not DateTime.MinValue; otherwise the cell
                    // stays empty.
                    partnDocsDT.Rows.Add(assocDocCode.Code,
                        "(" + assocDocCode.CharCode + ") " + assocDocCode.DocName,
                        assocDocCode.DocNum, 
                        (assocDocCode.DocDate != null) && ((DateTime)assocDocCode.DocDate != DateTime.MinValue) ? assocDocCode.DocDate : null,
                        assocDocCode.Edrpou);
                }
            }

            ugPartnDept.DataSource = _DS;
            ugPartnDept.DataMember = "PARTNER";

            // Attached after binding, so band 0 and its PDEPT column already exist.
            _VlDept = ugPartnDept.DisplayLayout.ValueLists.Add("vldept");
            ugPartnDept.DisplayLayout.Bands[0].Columns["PDEPT"].ValueList = _VlDept;

            _RtfDocsInfo = docsInfo;
        }

        private void ultraGrid1_BeforeCellListDropDown(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            List<string> partnDept;
            string edrpou = ((DataRowView)e.Cell.Row.ListObject).Row["PEDRPOU"].ToString();
            PrimaryDocInfo docDept = new PrimaryDocInfo() { Edrpou = edrpou };
            _VlDept.ValueListItems.Clear();
            
            // Three cases: an entry with a null list loads departments from the address book and
            // stores them; an entry with a list reuses it; no entry leaves the dropdown empty.
            if (_RtfDocsInfo.TryGetValue(docDept, out partnDept)
                && partnDept == null) // partnDept == null - список возможных филиалов контрагента по документу еще не инициализирован
            {
                partnDept = new List<string>();

                foreach (MailAddrBookDS.ADDRBOOKRow adr in ObjHelper.GetIMail.GetAddrListByType(MailAddrType.Доповнення, Client.Globals.CurrentFirm, edrpou))
                {
                    // Null or blank RCVDEPT values are skipped.
                    if (!adr.IsRCVDEPTNull() && adr.RCVDEPT.Trim().Length != 0)
                    {
                        _VlDept.ValueListItems.Add(adr.RCVDEPT);
                        partnDept.Add(adr.RCVDEPT);
                    }
                }

                _RtfDocsInfo[docDept] = partnDept;
            }
            else if (partnDept != null)
            {
                foreach (string dept in partnDept)
                    _VlDept.ValueListItems.Add(dept);
            }

            e.Cell.ValueList = _VlDept;
        }

        private void FormChoosePartnDept_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close other than OK leaves the dictionary unchanged.
            if (DialogResult != DialogResult.OK)
                return;

            IPartner partnHelper = ObjHelper.GetPartner;
            // Перебираем введенные филиалы
            // Определяем, какие из филиалов не были до этого получены и добавлены в документ, создаем соответствующие записи для обработки ниже вне рамок грида, при работе с datatable - _AddAddrInfo
            // После этого проверяем, все ли из новых филиалов найдены в базе - проверку выполняем обычным для классов присоединения BLL контрагента (NaklHelper.FillPartnerInfo)
            // Если все филиалы найдены в базе, то выполняем присвоение ПКД только после этого
            // Иначе присвоение не выполняем

            Dictionary<PrimaryDocInfo,string> docDept = new Dictionary<PrimaryDocInfo, string>();
            // Cleared first because a cancelled close keeps the form open and this handler can run
            // again.
            _AddAddrInfo.Rows.Clear();
            foreach (UltraGridRow row in ugPartnDept.Rows)
            {
                if (row.IsDataRow)
                {
                    DataRow r = ((DataRowView)row.ListObject).Row;
                    string edrpou = r["PEDRPOU"].ToString();
                    string partnDept = r["PDEPT"].ToString().Trim();
                    string partnName = r["PNAME"].ToString();

                    PrimaryDocInfo docInfo = new PrimaryDocInfo() { Edrpou = edrpou, Dept = string.Empty };
                    // The indexer throws if no entry matches this key.
                    List<string> sdh = _RtfDocsInfo[docInfo];

                    if (!string.IsNullOrEmpty(partnDept))
                    {
                        // A code counts as new when the list was never loaded or lacks it; for
                        // example, list {"1","2"} and entered "3" adds a row for 3.
                        if ((sdh == null) || (!sdh.Contains(partnDept)))
                        {
                            DataRow drAddAddr = _AddAddrInfo.NewRow();
                            _AddAddrInfo.Rows.Add(drAddAddr);
                            drAddAddr["edrpou"] = edrpou;
                            drAddAddr["dept_pok"] = partnDept;
                            drAddAddr["st"] = StEnum.addr;
                            partnHelper.CheckPartner(edrpou, partnDept, partnName, Client.Globals.CurrentFirm, null, null);
                        }

                        foreach (var kvp in _RtfDocsInfo)
                        {
                            if ((object)kvp.Key == (object)docInfo)
                            {
                                docInfo = kvp.Key;
                                break;
                            }
                        }

                        // Add throws if a second row yields an equal key.
                        docDept.Add(docInfo, partnDept);
                    }
                }
            }

            // Stays true when no new codes were entered, so known codes are assigned without
            // calling FillPartnerInfo.
            bool pkdSet = true;
            if (_AddAddrInfo.Rows.Count > 0)
            {
                pkdSet = NaklHelper.FillPartnerInfo(_AddAddrInfo, Client.Globals.CurrentFirm, true, null, null);
            }

            // Присоединение нашло все филиалы - вычисляем ПКД, только после этого выполняем присвоение филиала в документ
            if (pkdSet)
            {
                
                // PrimaryDocInfo is a class, so setting Dept on these keys changes the objects the
                // caller holds.
                List<PrimaryDocInfo> docDeptKeys = new List<PrimaryDocInfo>(_RtfDocsInfo.Keys);
                for (int i = 0; i < docDeptKeys.Count; i++)
                {
                    if (docDept.TryGetValue(docDeptKeys[i], out string partnDeptCode))
                        docDeptKeys[i].Dept = partnDeptCode;
                }
            }
            else
            {
                // Keeps the dialog open so the codes can be corrected.
                e.Cancel = true;
            }
        }


        #region -- ПРОГОНЯЕМ --

        /// <summary>
        /// Показывает окно-проверку филиалов контрагентов по перечисленным в наборе документов.
        /// </summary>
        /// <param name="docDeptCorr">Документы контрагентов и списки известных филиалов контрагента</param>
        /// <param name="partnAssocDocs">Документы, ассоциированные с документами контрагентов</param>
        /// <returns>True - пользователь подтвердил выбор филиалов, False - выбор отменен</returns>
        public static bool Run(Dictionary<PrimaryDocInfo, List<string>> docDeptCorr, Dictionary<PrimaryDocInfo, List<PrimaryDocInfo>> partnAssocDocs)
        {
            // The form is disposed after the dialog closes; the result is true only for an OK
            // close.
            using (FormChoosePartnDept f = new FormChoosePartnDept(docDeptCorr, partnAssocDocs))
                return f.ShowDialog() == DialogResult.OK;
        }
        #endregion

        private void ugPartnDept_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
            // Trims, then requires every character to be a digit; "12a" cancels the edit with one
            // message, while an empty string passes.
            string dept = e.NewValue != null ? e.NewValue.ToString().Trim() : null;
            if (dept != null)
            {
                foreach (char item in dept)
                {
                    if (!char.IsDigit(item))
                    {
                        MsgBox.Show("Код філії може містити лише цифри!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        break;
                    }
                }
            }
        }

        #region -- Windows Form Designer generated code --

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugPartnDept;
        private DevExpress.XtraEditors.SimpleButton bCancel;
        private DevExpress.XtraEditors.SimpleButton bOK;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// PDEPT is a drop-down list column of at most 4 characters shown first; name and EDRPOU
        /// cells are read-only, and the relation column and child key columns are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("PARTNER", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PEDRPOU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PDEPT");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOC");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("PARTNER_DOC", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PEDRPOU");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChoosePartnDept));
            this.ugPartnDept = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.bOK = new DevExpress.XtraEditors.SimpleButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ugPartnDept)).BeginInit();
            this.SuspendLayout();
            // 
            // ugPartnDept
            // 
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.Header.Caption = "Найменування контрагента";
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.Width = 333;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.Header.Caption = "ЄДРПОУ";
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Width = 119;
            ultraGridColumn3.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            appearance1.BackColor = System.Drawing.Color.Cornsilk;
            ultraGridColumn3.CellAppearance = appearance1;
            ultraGridColumn3.Header.Caption = "Код філії";
            ultraGridColumn3.Header.VisiblePosition = 0;
            ultraGridColumn3.MaxLength = 4;
            ultraGridColumn3.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn3.Width = 119;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            ultraGridBand1.Header.Caption = "Контрагент";
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn6.Header.Caption = "Найменування документа";
            ultraGridColumn6.Header.VisiblePosition = 2;
            ultraGridColumn6.Width = 333;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn7.Header.Caption = "Номер";
            ultraGridColumn7.Header.VisiblePosition = 3;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn8.Header.Caption = "Дата";
            ultraGridColumn8.Header.VisiblePosition = 1;
            ultraGridColumn9.Header.VisiblePosition = 4;
            ultraGridColumn9.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9});
            ultraGridBand2.Header.Caption = "Документи";
            this.ugPartnDept.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugPartnDept.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ugPartnDept.DisplayLayout.GroupByBox.Hidden = true;
            this.ugPartnDept.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugPartnDept.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugPartnDept.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugPartnDept.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugPartnDept.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugPartnDept.Location = new System.Drawing.Point(2, 62);
            this.ugPartnDept.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ugPartnDept.Name = "ugPartnDept";
            this.ugPartnDept.Size = new System.Drawing.Size(737, 396);
            this.ugPartnDept.TabIndex = 0;
            this.ugPartnDept.BeforeCellListDropDown += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.ultraGrid1_BeforeCellListDropDown);
            this.ugPartnDept.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ugPartnDept_BeforeCellUpdate);
            // 
            // bCancel
            // 
            this.bCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bCancel.Appearance.Options.UseFont = true;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(647, 464);
            this.bCancel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.bCancel.Name = "bCancel";
            this.bCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.bCancel.Size = new System.Drawing.Size(88, 23);
            this.bCancel.TabIndex = 1;
            this.bCancel.Text = "Скасувати";
            // 
            // bOK
            // 
            this.bOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bOK.Appearance.Options.UseFont = true;
            this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOK.Location = new System.Drawing.Point(551, 464);
            this.bOK.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.bOK.Name = "bOK";
            this.bOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.bOK.Size = new System.Drawing.Size(88, 23);
            this.bOK.TabIndex = 2;
            this.bOK.Text = "OK";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(2, 2);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Padding = new System.Drawing.Size(10, 10);
            this.ultraLabel1.Size = new System.Drawing.Size(737, 60);
            this.ultraLabel1.TabIndex = 3;
            this.ultraLabel1.Text = resources.GetString("ultraLabel1.Text");
            // 
            // FormChoosePartnDept
            // 
            this.AcceptButton = this.bOK;
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(741, 506);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.ugPartnDept);
            this.Controls.Add(this.ultraLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FormChoosePartnDept.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChoosePartnDept";
            this.Text = "Філії контрагентів";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormChoosePartnDept_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ugPartnDept)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

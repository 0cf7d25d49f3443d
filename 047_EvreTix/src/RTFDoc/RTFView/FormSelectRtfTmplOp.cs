/*
 * Shows a read-only operation-planning designer built from a schema string, lets the user pick a
 * template operation, and turns that pick into new operation documents and dataset rows. A choice
 * is confirmed either by the OK button or by the designer calling SelectTmplOpRow; both store the
 * picked template row and its direct child template rows. CreateDocOperation then calls
 * CreateDocOperationInternal once for the picked row and once per child. Each call creates and
 * opens an RTF document, fills it, and adds a new RDOPERS row plus copies of the template row and
 * its document-type references to the shared RTFTmplDS. Each child operation row is linked to the
 * parent row's CODE.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using MELVILIA.Document.Data;
using MELVILIA.Document;
using Infragistics.Win;
using ZvitData;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitShared.TextControl;

namespace EvreTix.RTFDoc.RTFView
{
    using Utils = ZvitClientInterface.Utils;
    public class FormSelectRtfTmplOp : FormZBase
    {
        /// <summary>
        /// Created only by the schema constructor; the selection handlers read CurTmplOpRow from
        /// it.
        /// </summary>
        UCOpPlanningDsgn _UCOpPlDsgn;

        RTFTmplDS.RDTMPLOPERATIONSRow _SelectedTmplOpRow;
        /// <summary>
        /// Direct children of the picked template row; FillChildRows creates the list on first use
        /// and only appends to it.
        /// </summary>
        List<RTFTmplDS.RDTMPLOPERATIONSRow> _SelectedChildTmplOpRow;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;

        public FormSelectRtfTmplOp()
        {
            InitializeComponent();

            // The custom button style goes only on the cancel button, and not at all in WebBrowser
            // interop mode.
            if (Globals.InteropMode != PrgInteropMode.WebBrowser)
            {
                Common.UI.CustomControls.SetButtonsStyle(new[] { btCancel });
            }

        }

        public FormSelectRtfTmplOp(String opTmplShema)
            : this()
        {
            // SelectTmplOpRow is passed in so the designer can confirm a choice and close the
            // dialog without the OK button.
            _UCOpPlDsgn = new UCOpPlanningDsgn(opTmplShema, DsgnPlanningMode.DsgnReadOnlyMode, SelectTmplOpRow);
            _UCOpPlDsgn.Dock = DockStyle.Fill;
            // The form takes the designer's own size so the designer's layout is shown at its
            // natural dimensions.
            Size = new System.Drawing.Size(_UCOpPlDsgn.Size.Width, _UCOpPlDsgn.Size.Height);
            _UCOpPlDsgn.Parent = this;
            _UCOpPlDsgn.SendToBack();
        }


        /// <param name="childOpDocList">В случае многооперационного шаблона</param>
        public static ZDocumentImplData CreateDocOperation(RTFTmplDS rtfTmplDS, RTFDocument dogRtfDoc, long rdCode, ref List<ZDocumentImplData> childOpDocList)
        {
            // Stays null, and is returned as null, when the dialog is cancelled, nothing is
            // selected, or creating the parent operation fails.
            ZDocumentImplData opDocData = null;

            System.String opTmplShema = dogRtfDoc.RtfOpShema;
            FormSelectRtfTmplOp frmTmplOpSelect = new FormSelectRtfTmplOp(opTmplShema);

            if (frmTmplOpSelect.ShowDialog() == DialogResult.OK)
            {
                if (frmTmplOpSelect._SelectedTmplOpRow != null)
                {
                    RTFTmplDS.RDOPERSRow newOpRow;
                    if (frmTmplOpSelect.CreateDocOperationInternal(rtfTmplDS, dogRtfDoc, rdCode, frmTmplOpSelect._SelectedTmplOpRow, out opDocData, out newOpRow))
                    {

                        // The internal call copies the template's IDPARENT into the new row; the
                        // top-level operation must have no parent, so it is cleared here.
                        if (!newOpRow.IsIDPARENTNull())
                            newOpRow.SetIDPARENTNull();

                        if ((frmTmplOpSelect._SelectedChildTmplOpRow != null) && (frmTmplOpSelect._SelectedChildTmplOpRow.Count > 0))
                        {
                            // The list is created only when there are child templates, so the
                            // caller may pass null and get null back for a single-operation
                            // template.
                            if (childOpDocList == null)
                                childOpDocList = new List<ZDocumentImplData>();


                            foreach (RTFTmplDS.RDTMPLOPERATIONSRow tmplChildOpRow in frmTmplOpSelect._SelectedChildTmplOpRow)
                            {
                                ZDocumentImplData opChildDocData = null;
                                RTFTmplDS.RDOPERSRow newChildOpRow;
                                // A child whose creation fails is skipped; the remaining children
                                // are still created.
                                if (frmTmplOpSelect.CreateDocOperationInternal(rtfTmplDS, dogRtfDoc, rdCode, tmplChildOpRow, out opChildDocData, out newChildOpRow))
                                {
                                    childOpDocList.Add(opChildDocData);
                                    // Replaces the template parent code copied inside
                                    // CreateDocOperationInternal with the CODE of the operation
                                    // row just created.
                                    newChildOpRow.IDPARENT = newOpRow.CODE;
                                }
                            }
                        }
                    }
                }
            }

            // Selection results are read from the form before this point, so it is disposed only
            // after all operations are built.
            frmTmplOpSelect.Dispose();
            return opDocData;
        }

        private void SelectTmplOpRow(Object sender, EventArgs args)
        {
            // DialogResult is set before Close so ShowDialog in CreateDocOperation returns OK.
            this.DialogResult = DialogResult.OK;
            _SelectedTmplOpRow = _UCOpPlDsgn.CurTmplOpRow;
            FillChildRows();
            this.Close();
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // The button's designer DialogResult is OK, so closing here also makes ShowDialog
            // return OK; a null CurTmplOpRow leads CreateDocOperation to return null.
            _SelectedTmplOpRow = _UCOpPlDsgn.CurTmplOpRow;
            FillChildRows();

            Close();
        }

        private void FillChildRows()
        {
            if (_SelectedChildTmplOpRow == null)
                _SelectedChildTmplOpRow = new List<RTFTmplDS.RDTMPLOPERATIONSRow>();

            if (_SelectedTmplOpRow != null)
            {
                // Finds direct children only, one level deep; for a selected CODE of 5 the filter
                // is "IDPARENT=5".
                DataRow[] chldOpRows = _SelectedTmplOpRow.Table.Select(String.Format("IDPARENT={0}", _SelectedTmplOpRow.CODE));

                if (chldOpRows != null)
                {
                    foreach (System.Data.DataRow opRow in chldOpRows)
                    {
                        _SelectedChildTmplOpRow.Add((RTFTmplDS.RDTMPLOPERATIONSRow)opRow);
                    }
                }
            }


        }

        private bool CreateDocOperationInternal(RTFTmplDS rtfTmplDS, RTFDocument dogRtfDoc, long rdCode, RTFTmplDS.RDTMPLOPERATIONSRow tmplOpRow,
            out ZDocumentImplData opDocData, out RTFTmplDS.RDOPERSRow newOpRow)
        {
            bool result = false;
            opDocData = null;
            newOpRow = null;

            if (tmplOpRow != null)
            {
                RTFTmplDS.RDTMPLOPERATIONSDataTable rdTmplOpsDataTable = (RTFTmplDS.RDTMPLOPERATIONSDataTable)tmplOpRow.Table;
                // The first child relation of the template table is taken as the document-type
                // reference relation; the array cast requires its child rows to be
                // RDTMPLOPDOCTYPESREF rows.
                RTFTmplDS.RDTMPLOPDOCTYPESREFRow[] tmplOpDocTypeRefs = (RTFTmplDS.RDTMPLOPDOCTYPESREFRow[])tmplOpRow.GetChildRows(rdTmplOpsDataTable.ChildRelations[0]);
                // Templates are looked up by the operation's TYPE for the current firm in the
                // TK2Doc group.
                RTFDocDS.RDTEMPLATEDataTable tmlpTable = ObjHelper.GetRtfDoc.GetTemplateListByDocType(tmplOpRow.TYPE,
                    Globals.CurrentFirm, RtfDocGrpType.TK2Doc);
                if (tmlpTable != null)
                {
                    // Only in-use templates qualify and the first one found is used; with none,
                    // the method returns false and both out values stay null.
                    RTFDocDS.RDTEMPLATERow[] foundRows = (RTFDocDS.RDTEMPLATERow[])tmlpTable.Select(String.Format("INUSE={0}", 1));
                    if (foundRows.Length > 0)
                    {
                        RTFDocDS.RDTEMPLATERow tmplRow = foundRows[0];

                        RTFDocCrtParam docCrtPar = new RTFDocCrtParam();
                        // A null ISUSER counts as a system template.
                        docCrtPar.IsUserTmpl = !tmplRow.IsISUSERNull() ? tmplRow.ISUSER : false;
                        docCrtPar.CharCode = tmplRow.CHARCODE;
                        if (!tmplRow.IsGUIDNull())
                            docCrtPar.Guid = tmplRow.GUID;
                        docCrtPar.IDOrg = Globals.CurrentFirm;
                        docCrtPar.OrgEDRPOU = Globals.CurrentFirmEDRPOU;
                        docCrtPar.CrtUserId = Globals.UserID;
                        docCrtPar._RtfDocPart = RTFDocPart.rtfOperation;

                        Int64 newOpDocPkey = ObjHelper.GetRtfDoc.CreateRTFDocument(docCrtPar, true);

                        // A key of zero or below means creation failed; the method returns false
                        // with both out values null.
                        if (newOpDocPkey > 0)
                        {

                            opDocData = ObjHelper.GetReps.OpenDocument(newOpDocPkey, false);

                            newOpRow = rtfTmplDS.RDOPERS.NewRDOPERSRow();
                            newOpRow["DESCRIPTION"] = tmplOpRow["DESCRIPTION"];
                            newOpRow.DOCID = new Guid(opDocData.FCardData.DOCID);
                            newOpRow["NAME"] = tmplOpRow["NAME"];
                            newOpRow.RDCODE = rdCode;
                            newOpRow.STT = (short)RTFOperStatus.osPlanning;


                            // Single operations start today. Periodical ones take their period
                            // type from the template, or days when it is null. Any other interval
                            // type sets neither field, and DATEEND is never set here.
                            if (tmplOpRow.INTERVALTYPE == (int)RTFOperIntervalType.itSingle)
                            {
                                newOpRow.DATEBEG = DateTime.Now.Date;
                            }
                            else if (tmplOpRow.INTERVALTYPE == (int)RTFOperIntervalType.itPeriodical)
                            {
                                if (!tmplOpRow.IsPERINTERVALTYPENull())
                                    newOpRow.PERINTERVALTYPE = tmplOpRow.PERINTERVALTYPE;
                                else
                                    newOpRow.PERINTERVALTYPE = (short)RtfOperPerIntervalType.ptDays;
                            }


                            VisualDocument opDoc = opDocData.GetDocumentInstance();

                            // Cтановим прапорці для Одиночної або Періодичної операції
                            if ((tmplOpRow.INTERVALTYPE == (int)RTFOperIntervalType.itSingle) && (opDoc.GetPropertyInfoByName("FL2") != null))
                                opDoc.SetValue("FL2", "X");
                            else if ((tmplOpRow.INTERVALTYPE != (int)RTFOperIntervalType.itSingle) && (opDoc.GetPropertyInfoByName("FL1") != null))
                                opDoc.SetValue("FL1", "X");

                            // Values missing from the contract document are stored as DBNull.
                            newOpRow["PEDRPOU"] = dogRtfDoc.GetValue("SIDE_EDRPOU_K") ?? DBNull.Value;
                            newOpRow["PNAME"] = dogRtfDoc.GetValue("SIDE_CD_K") ?? DBNull.Value;


                            // Keeps the template's parent code for now; CreateDocOperation then
                            // clears or replaces it.
                            if (!tmplOpRow.IsIDPARENTNull())
                                newOpRow.IDPARENT = tmplOpRow.IDPARENT;


                            // Заполнение полей не из РТФ, а из строки шаблона
                            if (opDoc.GetPropertyInfoByName("NAME") != null)
                                opDoc.SetValue("NAME", tmplOpRow["NAME"]);
                            // Each field is written only if the document defines it, so templates
                            // without a field are left as they are.
                            if (opDoc.GetPropertyInfoByName("DESC") != null)
                                opDoc.SetValue("DESC", tmplOpRow["DESCRIPTION"]);

                            if (opDoc.GetPropertyInfoByName("DATEBEG") != null)
                                opDoc.SetValue("DATEBEG", newOpRow["DATEBEG"]);

                            // Copies whatever DATEEND the row holds, since no code above assigns
                            // it.
                            if (opDoc.GetPropertyInfoByName("DATEEND") != null)
                                opDoc.SetValue("DATEEND", newOpRow["DATEEND"]);

                            if (opDoc.GetPropertyInfoByName("INRVALTP") != null)
                                opDoc.SetValue("INRVALTP", newOpRow["PERINTERVALTYPE"]);


                            // The interval name is written only when a period type was set, which
                            // happens only on the periodical path.
                            if ((opDoc.GetPropertyInfoByName("INRVALTPNM") != null) && !newOpRow.IsPERINTERVALTYPENull())
                            {
                                String perIntervalName = Utils.GetHBPerIntervalName(newOpRow.PERINTERVALTYPE);
                                opDoc.SetValue("INRVALTPNM", perIntervalName);
                            }

                            // Runs after the template-driven fields are written, so contract data
                            // is applied last.
                            RTFDocMain.FillOpDocFromDog(dogRtfDoc, opDoc);

                            RTFTmplDS.RDTMPLOPERATIONSRow newTmplOpRow = rtfTmplDS.RDTMPLOPERATIONS.NewRDTMPLOPERATIONSRow();
                            newTmplOpRow["DESCRIPTION"] = tmplOpRow["DESCRIPTION"];
                            newTmplOpRow["INOUTTYPE"] = tmplOpRow["INOUTTYPE"];
                            newTmplOpRow["INTERVALTYPE"] = tmplOpRow["INTERVALTYPE"];
                            newTmplOpRow["ISUSER"] = tmplOpRow["ISUSER"];
                            newTmplOpRow["NAME"] = tmplOpRow["NAME"];
                            newTmplOpRow["TYPE"] = tmplOpRow["TYPE"];
                            // REFCODE ties this template copy to the new operation row.
                            newTmplOpRow["REFCODE"] = newOpRow["CODE"];


                            // The template copy is added before its document-type references,
                            // which read its CODE.
                            rtfTmplDS.RDTMPLOPERATIONS.AddRDTMPLOPERATIONSRow(newTmplOpRow);
                            rtfTmplDS.RDOPERS.AddRDOPERSRow(newOpRow);


                            // Копируем информацию из шаблона до Док-тов
                            foreach (RTFTmplDS.RDTMPLOPDOCTYPESREFRow tmplOpDocTypeRefRow in tmplOpDocTypeRefs)
                            {
                                RTFTmplDS.RDTMPLOPDOCTYPESREFRow newTmplOpDocTypeRefRow = rtfTmplDS.RDTMPLOPDOCTYPESREF.NewRDTMPLOPDOCTYPESREFRow();
                                newTmplOpDocTypeRefRow["NAME"] = tmplOpDocTypeRefRow["NAME"];
                                newTmplOpDocTypeRefRow.OPTMPLCODE = newTmplOpRow.CODE;
                                newTmplOpDocTypeRefRow["SDOCCODE"] = tmplOpDocTypeRefRow["SDOCCODE"];
                                // Each reference is linked by both the OPTMPLCODE value and the
                                // typed parent row, so it belongs to the copy and not to the
                                // source template.
                                newTmplOpDocTypeRefRow.RDTMPLOPERATIONSRow = newTmplOpRow;

                                rtfTmplDS.RDTMPLOPDOCTYPESREF.AddRDTMPLOPDOCTYPESREFRow(newTmplOpDocTypeRefRow);
                            }

                            result = true;
                        }

                    }
                }
            }
            return result;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Releases designer-created components before the base form disposes its controls.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btOk has DialogResult OK and is the AcceptButton, so Enter confirms a choice the same
        /// way a click does; btCancel returns Cancel, so CreateDocOperation creates nothing.
        /// </summary>
        private void InitializeComponent()
        {
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCancel.Location = new System.Drawing.Point(595, 10);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "Скасувати";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btOk.Location = new System.Drawing.Point(515, 10);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 6;
            this.btOk.Text = "ОК";
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btOk);
            this.ultraPanel1.ClientArea.Controls.Add(this.btCancel);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 328);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(694, 40);
            this.ultraPanel1.TabIndex = 8;
            // 
            // FormSelectRtfTmplOp
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 368);
            this.Controls.Add(this.ultraPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimumSize = new System.Drawing.Size(700, 400);
            this.Name = "FormSelectRtfTmplOp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Операціїї шаблона";
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

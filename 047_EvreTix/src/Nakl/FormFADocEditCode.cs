/*
 * Opens a tax document in an embedded editor inside a maximized form so only a few code fields can
 * be changed, and exposes two of them as integers. The constructor stores the document, builds
 * either the modern or the classic editor control, restricts editing to fields chosen by the
 * document's form code, and docks the editor to fill the form. PKRED and PZOB read straight from
 * the editor's visual document row. Closing the form, including through the menu's exit item,
 * saves the document, ends partial edit mode and disposes both the editor and the document.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Doc;
using ZvitInterface;
using ZvitShared;
using ZvitData;
using MELVILIA.Document.Data;

namespace EvreTix.Nakl
{
    public partial class FormFADocEditCode : FormZBase
    {
        private ZDocumentImplData _Doc;
        private IUCDocEdit _DocEdit;

        #region constructor
       
        public FormFADocEditCode(ZDocumentImplData doc)
        {
            // The document must be stored before SetupDocEdit runs, because the editor control is
            // built from it.
            this._Doc = doc;
            // InitializeComponent runs next and assigns its own fixed caption, so the title that
            // ends up shown is the designer's.
            this.Text = this._Doc.FDocumentName;
            InitializeComponent();
            SetupDocEdit();       
        }
        #endregion

        #region properties

        public int PKRED
        {
            get
            {
                if (this._DocEdit == null)
                    return 0;

                // The value comes from the "PKRED" column of the editor's current row; DBNull
                // gives 0, and any other value must fit in Int16 because of the conversion below.
                object row = ((this._DocEdit.VisualDoc as AbstractDocumentRow).GetValue("PKRED"));

                if (row != DBNull.Value)
                {
                    return Convert.ToInt16(row);
                }
                else
                    return 0;
            }
        }

        public int PZOB
        {
            get
            {
                if (this._DocEdit == null)
                    return 0;

                object row = ((this._DocEdit.VisualDoc as AbstractDocumentRow).GetValue("PZOB"));

                if (row != DBNull.Value)
                {
                    return Convert.ToInt16(row);
                }
                else
                    return 0;
            }
        }
        #endregion

        #region methods
        private void SetupDocEdit()
        {
            DocEditParams prms = new DocEditParams();
            prms.EnableStanFlags = false;

            UserControl ucEdit;

            // Both editor types are used only through IUCDocEdit afterwards, so any code after
            // this branch must not depend on which one was built.
            if (Globals.ModernView)
            {
                ucEdit = new UCDocEdit2(this._Doc, 0, false, prms, null, SubSystems.EXT_NAKL, DocOpenMode.Edit);
            }
            else
            {
                ucEdit = new UCDocEdit(this._Doc, 0, false, SubSystems.EXT_NAKL);
            }


            this._DocEdit = (ucEdit as IUCDocEdit);

            // PN forms allow PZOB, PKRED, N17, N18 and N24, D2 forms allow PZOB, PKRED, N19 and
            // N20, and any other form code gets no partial-edit restriction.
            if (NaklFunction.IsPNForm(this._Doc.FormCode))
            {
                this._DocEdit.DocOperationInterface.StartPartialEditMode(new List<String>() { "PZOB", "PKRED", "N17", "N18", "N24" });
            }
            else if (NaklFunction.IsD2Form(this._Doc.FormCode))
            {
                this._DocEdit.DocOperationInterface.StartPartialEditMode(new List<String>() { "PZOB", "PKRED", "N19", "N20" });
            }

            ucEdit.Parent = this;
            ucEdit.Dock = DockStyle.Fill;
            // WinForms docks controls in reverse z-order, so bringing the Fill control to the
            // front makes it take the space left after the label and toolbar areas.
            ucEdit.BringToFront();
        }

        #endregion

        #region event handlers

        private void FormFADocEditCode_Load(object sender, EventArgs e)
        {
            (this._DocEdit as UserControl).Focus();
        }

        private void FormFADocEditCode_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The false argument is passed as-is to SaveDocument; saving happens before partial
            // edit mode is stopped and the editor is disposed.
            this._DocEdit.SaveDocument(false);

            if (this._DocEdit != null)
            {
                this._DocEdit.DocOperationInterface.StopPartialEditMode();
                this._DocEdit.Dispose();
            }

            if (this._Doc != null)
            {
                this._Doc.Dispose();
            }
        }

        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                // "exit" is the only tool key handled; Close raises FormClosing, so the save above
                // runs on this path too.
                case "exit":
                    this.Close();
                    break;
            }
        }
        #endregion

    }
}

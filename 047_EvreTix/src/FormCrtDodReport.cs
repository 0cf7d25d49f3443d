/*
 * Shows a dialog listing the rows of the given FORMCMPL table, lets the user tick some, and
 * creates a document for each ticked row. ShowForm fills the form's own dataset, adds a computed
 * status column, and runs the dialog. On OK it shows a wait indicator while CreateDocuments runs.
 * CreateDocuments copies the period, organisation, user and move type from the parent creation
 * parameters into each new document.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZvitClientInterface.Client;
using ZvitClientInterface;
using EvreTix.Doc;
using ZvitInterface;
using MELVILIA.Config;

namespace EvreTix
{
    public partial class FormCrtDodReport : ZvitClientInterface.FormZBase
    {
        /// <summary>
        /// Set by ShowForm before the dialog opens; CreateDocuments reads it for every new
        /// document, so it must not be null by then.
        /// </summary>
        private DocCrtParam parentCrtParam;

        public FormCrtDodReport()
        {
            InitializeComponent();
            
            // The custom button style is applied only outside ActiveX interop mode.
            if (Globals.InteropMode != PrgInteropMode.ActiveX)
            {
                Common.UI.CustomControls.SetButtonsStyle(ubtnCancel);
            }
        }
        #region Methods

        public static void ShowForm(DocCrtParam crtParam, ZvitData.TmplDS.FORMCMPLDataTable cmplTable)
        {
            using (FormCrtDodReport frm = new FormCrtDodReport())
            {
                frm.parentCrtParam = crtParam;

                // STATUSNAME is an expression column computed from CREATED: 0 gives the first
                // text, any other value gives the second.
                var selCol = new DataColumn("STATUSNAME");
                selCol.DataType = typeof(string);
                selCol.Caption = "Статус";
                //формула вычисления
                selCol.Expression = string.Format("IIF(CREATED=0,'{0}','{1}')", "Не створений", "Створений");
                frm.tmplDS.FORMCMPL.Columns.Add(selCol);
                // Ordinal 2 places the status column just after the first two columns of FORMCMPL.
                selCol.SetOrdinal(2);

                // The caller's rows are merged into the form's dataset, so ticking SELECTED
                // changes only this copy.
                frm.tmplDS.Merge(cmplTable);
                frm.uGFRMCMPL.DisplayLayout.Bands[0].Columns["NAME"].PerformAutoResize();
                if (frm.ShowDialog(Globals.MainWindow.Win32Window) == DialogResult.OK)
                {
                    object waitOb = Globals.MainWindow.ShowWait(GalsaRix.WaitDocCrt);
                    try //блокировки на формах убираем только в finally
                    {
                        // DoEvents lets the wait indicator paint before the long-running creation
                        // starts.
                        Application.DoEvents();
                        frm.CreateDocuments();
                    }
                    finally
                    {
                        Globals.MainWindow.HideWait(waitOb);
                    }
                }
            }
        }

        /// <summary>
        /// Создает выбранные документы
        /// </summary>
        private void CreateDocuments()
        {
            IReps docInterface = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
            List<long> formCodes = new List<long>();
            foreach (ZvitData.TmplDS.FORMCMPLRow row in this.tmplDS.FORMCMPL)
            {
                if (row.SELECTED)
                {
                    formCodes.Add(Convert.ToInt64(row.FORMCODE));
                }
            }
            // The whole selection is checked before any document is created; with nothing ticked
            // the array is empty and the loop below does nothing.
            EvreTix.Doc.DocManager.CheckOverdueForms(formCodes.ToArray());
            
            foreach (long formCode in formCodes)
            {
                DocCrtParam newParam = new DocCrtParam();
                newParam.FormCode = (decimal)formCode;
                newParam.PerDate = parentCrtParam.PerDate;
                newParam.PerType = parentCrtParam.PerType;
                // CtrlSum is always -1 for these documents.
                newParam.CtrlSum = -1;
                newParam.IDOrg = parentCrtParam.IDOrg;
                newParam.OrgEDRPOU = parentCrtParam.OrgEDRPOU;
                newParam.CrtUserId = parentCrtParam.CrtUserId;
                newParam.MoveType = parentCrtParam.MoveType;

                // Each document is created and then opened and saved at once; the opened data is
                // disposed after each save.
                long docId = docInterface.CreateDocument(newParam);
                // Сохранение в БД
                using (ZvitInterface.ZDocumentImplData data = docInterface.OpenDocument(docId, false))
                {
                    data.SaveDocument(docInterface);
                }
            }
        }
        #endregion
    }
}

/*
 * Shows a modal dialog listing consolidation request templates and returns the CODE of the row the
 * user confirms. Run loads templates from IReps, puts three fixed "Стандартні" entries in front of
 * them, binds the table to the grid and shows the form. GetValue then reads the code from the
 * grid's active row. The result is 0 on cancel or when no usable row is active.
 */
using System;
using System.Data;

using Common.UI;

using MELVILIA.Config;
using ZvitClientInterface;
using ZvitInterface;
using DevExpress.XtraEditors;

namespace ZvitCorpGUI.Consolidate
{
    public partial class FormSelectTmpl : FormZBase
    {
        public FormSelectTmpl()
        {
            InitializeComponent();

            if (Client.Globals.InteropMode != PrgInteropMode.Налаштування)
            {
                CustomControls.SetButtonsStyle(new SimpleButton[] {ubtnCancel});
            }
        }

        /// <summary>
        /// Returns 0 when there is no active row, no bound row object, or a null or DBNull field.
        /// Otherwise it converts the field to long.
        /// </summary>
        private static long GetValue(Infragistics.Win.UltraWinGrid.UltraGrid grid, string fieldName)
        {
            long code = 0;

            if (grid.ActiveRow == null)
            {
                return code;
            }

            if (grid.ActiveRow.ListObject == null)
            {
                return code;
            }

            DataRow r = (grid.ActiveRow.ListObject as DataRowView).Row;

            if (r == null)
            {
                return code;
            }

            object t = r[fieldName];

            if (t == null || t == DBNull.Value)
            {
                return code;
            }

            code = Convert.ToInt64(t);

            return code;
        }

        public static long Run()
        {
            long selectedCod = 0;

            using (FormSelectTmpl cf = new FormSelectTmpl())
            {
                DataTable resTmpls = new DataTable();

                DataRow r;

                DataTable dt = MELVILIAEnvironment.GetObject<IReps>().GetConsTmpl();
                // Merging into the empty table copies both schema and rows, so NewRow below gets
                // the CODE, NAME and GROUPNAME columns.
                resTmpls.Merge(dt);

                r = resTmpls.NewRow();
                r["CODE"] = ConsTmplVirtual.ПобудуватиНовий;
                r["NAME"] = "Налаштувати новий запит";
                r["GROUPNAME"] = "Стандартні";
                // Each InsertAt(r, 0) pushes earlier inserts down. The final order is "Обрати
                // форму", "За поточними формами", "Налаштувати новий запит", then the loaded
                // templates.
                resTmpls.Rows.InsertAt(r, 0);
                
                r = resTmpls.NewRow();
                r["CODE"] = ConsTmplVirtual.ПоПоточнимФормам;
                r["NAME"] = "За поточними формами";
                r["GROUPNAME"] = "Стандартні";
                resTmpls.Rows.InsertAt(r, 0);

                r = resTmpls.NewRow();
                r["CODE"] = ConsTmplVirtual.ЗВідкритоїФорми;
                r["NAME"] = "Обрати форму";
                r["GROUPNAME"] = "Стандартні";
                resTmpls.Rows.InsertAt(r, 0);

                cf.ulgTmpls.DataSource = resTmpls;

                // OK comes from ubtnSelect, which is also the AcceptButton, so pressing Enter
                // selects too.
                if (cf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    selectedCod = GetValue(cf.ulgTmpls, "CODE");
                }
            }

            return selectedCod;
        }
    }
}

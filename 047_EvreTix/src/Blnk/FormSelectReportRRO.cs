/*
 * A modal dialog for picking a report form. On Load it fills a category tree from GetRROGrp, and
 * each tree activation refills the grid with that category's forms through RefreshUG. Run shows
 * the dialog over the main window and returns the CODE of the active grid row when the dialog ends
 * with OK, or 0 otherwise. The grid's column layout is loaded from GridController after every
 * refill and saved when the form closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace EvreTix.Blnk
{
    [ToolboxItem(false), DesignTimeVisible(false)]
    public partial class FormSelectReportRRO : ZvitClientInterface.FormZBase
    {
        /// <summary>
        /// Bound to ugRep3 in the constructor after InitializeComponent, so the grid already
        /// exists; RefreshUG and FormClosed both rely on it.
        /// </summary>
        private ZvitClientInterface.GridController gridController;

        /// <summary>
        /// Reads the hidden CODE cell of the active row and returns 0 when no row is active, so a
        /// caller of Run sees 0 both for cancel and for OK with nothing selected.
        /// </summary>
        public Int64 FormCode
        {
            get
            {
                Int64 res = 0;
                if ( ugRep3.ActiveRow != null ) 
                {
                    res = Convert.ToInt64(ugRep3.ActiveRow.Cells["CODE"].Value);
                }
                return res;
            }
        }
        public FormSelectReportRRO()
        {
            InitializeComponent();
            // Custom button styling is applied only outside Ocean interop mode, and only to the
            // Cancel button.
            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.Ocean)
            {
                Common.UI.CustomControls.SetButtonsStyle(ubtnCancel);
            }
            zvitColorPanel1.BackColor = ZvitClientInterface.ZvitColors.BaseColor;

            gridController = new ZvitClientInterface.GridController(ugRep3);
        }
        public static Int64 Run()
        {
            Int64 res = 0;
            // Shared by the Shown handler and the finally block; clearing it after HideWait makes
            // the wait screen hide exactly once on either path.
            object loading = null;
            using (FormSelectReportRRO frm = new FormSelectReportRRO())
            {
                try
                {
                    Application.DoEvents();
                    loading = ZvitClientInterface.Client.Globals.MainWindow.ShowWaitScreen();
                    // The wait screen is shown before ShowDialog and hidden once the dialog is
                    // shown, so it covers only the loading; the finally block hides it if the
                    // dialog throws before that.
                    frm.Shown += delegate(object s, EventArgs ev)
                    {
                        if (loading != null)
                        {
                            ZvitClientInterface.Client.Globals.MainWindow.HideWait(loading);
                            loading = null;
                        }
                    };
                    // Both the Create button, whose DialogResult is OK, and a grid double-click
                    // end the dialog with OK; the result is read before the using block disposes
                    // the form.
                    if (frm.ShowDialog(ZvitClientInterface.Client.Globals.MainWindow.Win32Window) == DialogResult.OK)
                    {
                        res = frm.FormCode;
                    }
                }
                finally
                {
                    if (loading != null)
                    {
                        ZvitClientInterface.Client.Globals.MainWindow.HideWait(loading);
                    }
                }
            }
            return res;
        }

        private void ultraTreeCat_AfterActivate(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
        {
            RefreshUG(e.TreeNode);
        }
        /// <summary>
        /// The node's Tag holds the raw category CODE set in Load, converted to Int32 here, and the
        /// IsCurrFirmJur flag is passed along to filter the list.
        /// </summary>
        private void RefreshUG(Infragistics.Win.UltraWinTree.UltraTreeNode treeNode)
        {
            ///загружаем полный список
            ugRep3.DataSource = ZvitInterface.ObjHelper.GetReps.GetRROForms(ZvitClientInterface.Client.Globals.IsCurrFirmJur, Convert.ToInt32(treeNode.Tag) );
            // VPos hands out visible positions 0 to 4 in the order charcode, NAME, DATEBEG,
            // DATEEND, EMAILABLE; the hidden columns still take their slots. The cached view
            // loaded at the end is applied after these settings, so a saved layout takes
            // precedence over them.
            Int32 VPos = 0;
            ///скрываем идентификатор
            ugRep3.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
            /// чар код и вид формы
            UltraGridColumn column;
            column = ugRep3.DisplayLayout.Bands[0].Columns["charcode"];
            column.Header.Caption = "Код";
            column.Header.VisiblePosition = VPos++;
            column.MinWidth = 80;
            column = ugRep3.DisplayLayout.Bands[0].Columns["NAME"];
            column.Header.Caption = "Найменування";
            // The NAME filter row defaults to a substring match rather than an exact match.
            column.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            column.Header.VisiblePosition = VPos++;
            column.Width = 150;
            column = ugRep3.DisplayLayout.Bands[0].Columns["DATEBEG"];
            column.Header.Caption = "Прийнято";
            column.Header.VisiblePosition = VPos++;
            column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            column.MinWidth = 100;
            column.Hidden = true;
            column = ugRep3.DisplayLayout.Bands[0].Columns["DATEEND"];
            column.Header.Caption = "Скасовано";
            column.Header.VisiblePosition = VPos++;
            column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            column.MinWidth = 100;
            column.Hidden = true;
            column = ugRep3.DisplayLayout.Bands[0].Columns["EMAILABLE"];
            column.Header.Caption = "E-mail";
            // Shown as a checkbox, and its filter operand uses the same checkbox editor.
            column.Style = ColumnStyle.CheckBox;
            column.Header.VisiblePosition = VPos++;
            column.FilterOperandStyle = FilterOperandStyle.UseColumnEditor;
            column.MinWidth = 60;
            column.Hidden = true;                      
            ///режим автоматического подгона столбцов под ширину грида
            ugRep3.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;            
            //загружаем вид, если есть в кэше
            gridController.LoadView(false, false);           
        }

        /// <summary>
        /// Adds one root node per group row, with CODE as the key and NAME as the text, inside
        /// BeginUpdate/EndUpdate so the tree redraws once. An empty table leaves no node to
        /// activate, so the grid stays unbound.
        /// </summary>
        private void FormSelectReportRRO_Load(object sender, EventArgs e)
        {
            DataTable dt = ZvitInterface.ObjHelper.GetReps.GetRROGrp();
            
            ultraTreeCat.BeginUpdate();
            ultraTreeCat.Nodes.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                ultraTreeCat.Nodes.Add(dr["CODE"].ToString(), dr["NAME"].ToString()).Tag = dr["CODE"];
            }
            ultraTreeCat.EndUpdate();
            if (ultraTreeCat.Nodes.Count > 0)
            {
                ultraTreeCat.ActiveNode = ultraTreeCat.Nodes[0];
            }
        }

        /// <summary>
        /// A double-click anywhere on the grid closes the dialog with OK; FormCode then uses
        /// whichever row is active at that moment.
        /// </summary>
        private void ugRep3_DoubleClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Saves the grid layout on every close, whether the result is OK or Cancel.
        /// </summary>
        private void FormSelectReportRRO_FormClosed(object sender, FormClosedEventArgs e)
        {
            //сохраняем вид
            gridController.SaveView(false, false, false);
        }

    }
}

/*
 * Dialog for creating or editing a template group, and for moving a template to another group.
 * Init loads the firm's template groups and copies a filtered subset into a typed table bound to
 * the parent combo, then preselects the current parent and name; in edit mode the edited group
 * itself is left out. On OK in edit mode, the closing check keeps the dialog open when
 * CheckIsGrpChild flags the chosen parent. ShowEditGrpForm and MoveToAnotherGrp show the form,
 * write the result through ObjHelper.GetRTFTmpl and return a changed flag.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using ZvitClientInterface;
using ZvitInterface;
using ZvitData;

namespace EvreTix.RTFDoc
{
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class FormRtfDocTmplAddGroup : FormZBase
    {
        /// <summary>
        /// In add mode _IdGrp is the parent to preselect; in edit mode it is the group being
        /// edited.
        /// </summary>
        private readonly bool _addTmpl;

        private readonly int _IdGrp;
        /// <summary>
        /// Initial parent and name, which IsDataChanged compares against.
        /// </summary>
        private int prevParentId;
        private string prevGrpName = string.Empty;
        private BindingSource bindingSourceParentGrp = new BindingSource();
        /// <summary>
        /// Only groups with LVL below this value are offered as parents.
        /// </summary>
        private const int MAXLEVEL = 8;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel upGrpName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edNameGroup;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraPanel upGrpID;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uCEdGroup;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private DevExpress.XtraEditors.SimpleButton btCancel;

        public FormRtfDocTmplAddGroup()
        {
            InitializeComponent();

            if (Client.Globals.InteropMode != PrgInteropMode.WINFORMS)
            {
                Common.UI.CustomControls.SetButtonsStyle(btCancel);
            }

            // The handler reads _addTmpl, which the two-argument constructor assigns after this
            // point but before the form can be shown or closed.
            FormClosing += FormRtfDocTmplAddGroup_FormClosing;
        }

        private void FormRtfDocTmplAddGroup_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Applies only to OK in edit mode. If CheckIsGrpChild returns true for the edited
            // group and the chosen parent, the close is cancelled and the dialog stays open.
            if (DialogResult == DialogResult.OK && !_addTmpl && ObjHelper.GetRTFTmpl.CheckIsGrpChild(_IdGrp, this.GetParentId))
            {
                MsgBox.Show("Помилка! У якості дочірньої групи не може бути вказано батьківську.",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// this() runs InitializeComponent first, so the combo and text editor exist when Init
        /// fills them.
        /// </summary>
        public FormRtfDocTmplAddGroup(bool add, int idGrp)
            : this()
        {
            _addTmpl = add;

            _IdGrp = idGrp;
            Init();
        }
        /// <summary>
        /// 	Инициализация данных
        /// </summary>
        private void Init()
        {
            // DataTable.Select filter: {0} is 0 in InZvit and 1000 otherwise, {1} is MAXLEVEL, {5}
            // is 100, and codes 102, 101 and 104 are excluded. Outside InZvit, a row with CODE
            // 1005, LVL 3 and null EDRPOU passes; CODE 500 fails, and CODE 100 passes through the
            // OR.
            DataRow[] foundRows =
                ObjHelper.GetRTFTmpl.GetTmplGroups(Client.Globals.CurrentFirm, Client.Globals.CurrentFirmEDRPOU).
                Select(string.Format(" (CODE >= {0}  OR CODE = {5}) AND LVL < {1} AND EDRPOU IS NULL AND CODE NOT IN ({2}, {3}, {4})",
                          Client.Globals.InZvit ? 0 : 1000, MAXLEVEL, 
                          102, 
                          101, 
                          104,
                          100));

            // Rows are imported in foundRows order, so an index into foundRows is also an index
            // into gt, which the removal below relies on.
            RTFTmplDS.RDTMPLGRPDataTable gt = new RTFTmplDS.RDTMPLGRPDataTable();
            foreach (DataRow row in foundRows)
                gt.ImportRow(row);

            if (_addTmpl)
            {
                prevParentId = _IdGrp;
                prevGrpName = "Нова група";
            }
            else
            {
                // In edit mode the edited group is removed so it cannot be picked as its own
                // parent. If _IdGrp is not in foundRows, idx equals the row count and nothing is
                // removed.
                int idx = 0;
                foreach (DataRow row in foundRows)
                {
                    if (Convert.ToInt32(row["CODE"]) == _IdGrp)
                    {
                        prevParentId = Convert.ToInt32(row["PARENT"]);
                        prevGrpName = row["NAME"].ToString();
                        break;
                    }

                    ++idx;
                }

                if (idx < gt.Rows.Count)
                    gt.Rows.RemoveAt(idx);
                SetCaption("Редагування групи");
            }

            bindingSourceParentGrp.DataSource = gt;
            uCEdGroup.DataSource = bindingSourceParentGrp;
            uCEdGroup.DisplayMember = @"NAME";
            uCEdGroup.ValueMember = @"CODE";

            // If prevParentId is not among the listed codes, Value reads back null and the first
            // row is selected instead.
            uCEdGroup.Value = prevParentId;
            if (uCEdGroup.Value == null)
                uCEdGroup.SelectedIndex = 0;

            edNameGroup.Text = prevGrpName;
        }

        /// <summary>
        /// Returns the group name typed in edNameGroup.
        /// </summary>
        public string GetParentName
        {
            get
            {
                return edNameGroup.Text;
            }
        }

        public int GetParentId
        {
            get
            {
                return Convert.ToInt32(uCEdGroup.Value);
            }
        }

        /// <summary>
        /// True when the binding source's current row has no IDORG value.
        /// </summary>
        public bool IsParentShared
        {
            get
            {
                return ((DataRowView)bindingSourceParentGrp.Current)["IDORG"] == DBNull.Value;
            }
        }

        public bool IsDataChanged
        {
            get
            {
                // Example: unchanged name with the parent moved from 5 to 7 gives true; Equals
                // compares the boxed ints by value.
                return !GetParentName.Equals(prevGrpName) || !Equals(GetParentId, prevParentId);
            }
        }

        /// <summary>
        /// Скрыть панель имени группы
        /// </summary>
        public void HideGrpNamePnl()
        {
            upGrpName.Visible = false;
            // Shrinks the form by the hidden panel's height so no blank gap remains.
            Size = new Size(Size.Width, Size.Height - upGrpName.Height);
        }
        /// <summary>
        /// Установить заголовок окна
        /// </summary>
        /// <param name="text">Заголовок</param>
        public void SetCaption(string text)
        {
            Text = text;
        }

        public static bool ShowEditGrpForm(bool add, int idGrp)
        {
            bool dataChanged = false;
            using (FormRtfDocTmplAddGroup form = new FormRtfDocTmplAddGroup(add, idGrp))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // An empty name saves nothing and the method returns false.
                    if (!string.IsNullOrEmpty(form.GetParentName))
                    {
                        if (add)
                        {
                            ObjHelper.GetRTFTmpl.AddTmplGrp(form.GetParentId, form.GetParentName, true, Client.Globals.CurrentFirm);
                        }

                        // An edit is written only if the name or parent changed, yet dataChanged
                        // is set to true either way.
                        if (!add && form.IsDataChanged)
                        {
                            ObjHelper.GetRTFTmpl.UpdateTmplGrp(Client.Globals.CurrentFirm, idGrp, form.GetParentId, form.GetParentName, true);
                        }
                        dataChanged = true;
                    }
                }
            }

            return dataChanged;
        }

        public static bool MoveToAnotherGrp(int tmplCode, int idGrp)
        {
            bool dataChanged = false;
            // Add mode keeps the current group in the list and preselects it, and Init's default
            // name keeps the hidden text editor non-empty.
            using (FormRtfDocTmplAddGroup form = new FormRtfDocTmplAddGroup(true, idGrp))
            {
                form.SetCaption("Перенесення шаблона до іншої групи");
                form.HideGrpNamePnl();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Choosing the same group leaves the template where it is and returns false.
                    if (idGrp != form.GetParentId)
                    {
                        ObjHelper.GetRTFTmpl.MoveTmplToGrp(tmplCode, form.GetParentId);
                        dataChanged = true;
                    }
                }
            }

            return dataChanged;
        }

        private void FormRtfDocTmplAddGroup_Shown(object sender, EventArgs e)
        {
            edNameGroup.Focus();
        }

        private void edNameGroup_ValueChanged(object sender, EventArgs e)
        {
            // OK stays enabled only while the name text is non-empty.
            btOk.Enabled = !string.IsNullOrEmpty(edNameGroup.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRtfDocTmplAddGroup));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.upGrpName = new Infragistics.Win.Misc.UltraPanel();
            this.edNameGroup = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.upGrpID = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.uCEdGroup = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.upGrpName.ClientArea.SuspendLayout();
            this.upGrpName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edNameGroup)).BeginInit();
            this.upGrpID.ClientArea.SuspendLayout();
            this.upGrpID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uCEdGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // upGrpName
            // 
            this.upGrpName.ClientArea.Controls.Add(this.edNameGroup);
            this.upGrpName.ClientArea.Controls.Add(this.ultraLabel1);
            resources.ApplyResources(this.upGrpName, "upGrpName");
            this.upGrpName.Name = "upGrpName";
            // 
            // edNameGroup
            // 
            appearance1.BackColor = System.Drawing.Color.Cornsilk;
            this.edNameGroup.Appearance = appearance1;
            this.edNameGroup.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.edNameGroup, "edNameGroup");
            this.edNameGroup.Name = "edNameGroup";
            this.edNameGroup.ValueChanged += new System.EventHandler(this.edNameGroup_ValueChanged);
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // upGrpID
            // 
            this.upGrpID.ClientArea.Controls.Add(this.ultraLabel6);
            this.upGrpID.ClientArea.Controls.Add(this.uCEdGroup);
            resources.ApplyResources(this.upGrpID, "upGrpID");
            this.upGrpID.Name = "upGrpID";
            // 
            // ultraLabel6
            // 
            appearance2.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            this.ultraLabel6.Appearance = appearance2;
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            // 
            // uCEdGroup
            // 
            appearance3.BackColor = System.Drawing.Color.Cornsilk;
            this.uCEdGroup.Appearance = appearance3;
            this.uCEdGroup.BackColor = System.Drawing.Color.Cornsilk;
            this.uCEdGroup.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.uCEdGroup, "uCEdGroup");
            this.uCEdGroup.Name = "uCEdGroup";
            // 
            // btOk
            // 
            this.btOk.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnOk.Appearance.Font")));
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.AutoWidthInLayoutControl = true;
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btOk, "btOk");
            this.btOk.Name = "btOk";
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // btCancel
            // 
            this.btCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Appearance.Font")));
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.Name = "btCancel";
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // FormRtfDocTmplAddGroup
            // 
            this.AcceptButton = this.btOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.upGrpID);
            this.Controls.Add(this.upGrpName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRtfDocTmplAddGroup";
            this.Shown += new System.EventHandler(this.FormRtfDocTmplAddGroup_Shown);
            this.upGrpName.ClientArea.ResumeLayout(false);
            this.upGrpName.ClientArea.PerformLayout();
            this.upGrpName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edNameGroup)).EndInit();
            this.upGrpID.ClientArea.ResumeLayout(false);
            this.upGrpID.ClientArea.PerformLayout();
            this.upGrpID.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uCEdGroup)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

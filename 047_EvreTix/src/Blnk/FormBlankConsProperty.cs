/*
 * Edits the consolidation rules of one blank form, chosen by a form code, through a tree of the
 * form's fields. The constructor loads the rule table and the form's visual document through
 * IReps. It turns the document into a DataSet with one table per sheet and builds a two-level tree
 * of sheets and their columns, coloring each field by its rule. Selecting a field moves a shared
 * BindingSource to that field's rule row, so the check box and two combos edit the row in place.
 * Buttons add or remove rule rows, rules are matched to nodes by TABNUM and NAME, and OK writes
 * the whole table back through IReps.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using ZvitInterface;
using MELVILIA.Config;
using MELVILIA.Document;

using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace EvreTix.Blnk
{
    public class FormBlankConsProperty : FormZBase
    {
        IReps reps = null;
        /// <summary>
        /// Resolved from the environment's provider on first use and cached in reps; if the cast
        /// gives null, the lookup runs again on the next access.
        /// </summary>
        private IReps Reps
        {
            get
            {
                if (reps == null)
                {
                    reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
                }
                return reps;
            }
        }
      

        #region Included and Required properties
        /// <summary>
        /// Returns Zvit DataSet of a blank fields
        /// </summary>
        DataSet FieldsDataSet;
        /// <summary>
        /// Returns DataTable of a blank consolidation properties fields
        /// </summary>
        DataTable consRules;
        #endregion


        /// <summary>
        /// All three property editors share this; its Position selects which rule row they show and
        /// edit, and the handlers set it to an index into consRules.Rows.
        /// </summary>
        BindingSource consRules_bS;
        int _FormCode;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinTree.UltraTree BlankFilds_uTree;
        private System.Windows.Forms.Panel panel;
        private Infragistics.Win.Misc.UltraLabel uLabel;
        private System.Windows.Forms.Panel panelProps;
        private Infragistics.Win.Misc.UltraLabel ultraLabel_SORT;
        private Infragistics.Win.Misc.UltraLabel ultraLabel_FUNCK;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor SORT_uComboEditor;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor Func_uComboEditor;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor USED_uCheckEditor;
        private DevExpress.XtraEditors.SimpleButton ultBut_props;
        private DevExpress.XtraEditors.SimpleButton ultBut_default;
        private Infragistics.Win.Misc.UltraButton ultBut_Main;
        private DevExpress.XtraEditors.SimpleButton ubtnOK;
        private DevExpress.XtraEditors.SimpleButton ubtnCancel;


        public FormBlankConsProperty( int FormCode)
        {

            InitializeComponent();

            if (Globals.InteropMode != PrgInteropMode.MdiChild)
            {
                Common.UI.CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[]
                {
                ubtnCancel,
                ultBut_props,
                ultBut_default
                });
            }

            panel.Visible = false;
            _FormCode = FormCode;

            VisualDocument VDoc = null;
            Reps.GetConsRules(FormCode, ref consRules, ref VDoc);
            // A loaded table with no schema gets its columns created here so rules can be added
            // and bound. A table that has a schema but lacks SORT gets that column below, because
            // the SORT combo binds to it.
            if (consRules.Columns.Count == 0)
            {
                consRules.TableName = "CONSRULES";
                consRules.Columns.Add("NAME", typeof(string));
                consRules.Columns.Add("TABNUM", typeof(short));
                consRules.Columns.Add("USED", typeof(short));
                consRules.Columns.Add("FUNC", typeof(short));
                consRules.Columns.Add("SORT", typeof(short));
            }

            if (consRules.Columns.IndexOf("SORT") == -1)
            {
                    consRules.Columns.Add("SORT", typeof(short));
            }


            consRules_bS = new BindingSource();
            consRules_bS.DataSource = consRules;

            // With formatting on and OnValidation mode, an editor's value is written into the
            // current rule row when the editor validates, not on every change.
            Binding b = new Binding("Checked", consRules_bS, "USED", true, DataSourceUpdateMode.OnValidation);
            USED_uCheckEditor.DataBindings.Add(b);
            b = new Binding("Value", consRules_bS, "FUNC", true, DataSourceUpdateMode.OnValidation);
            Func_uComboEditor.DataBindings.Add(b);
            b = new Binding("Value", consRules_bS, "SORT", true, DataSourceUpdateMode.OnValidation);
            SORT_uComboEditor.DataBindings.Add(b);

            BlankFilds_uTree.Nodes.Clear();

            VisualDocDSConverter convert = new VisualDocDSConverter(VDoc, true);
            FieldsDataSet = convert.GetDS();
            // A sheet table named "MAIN" maps to index 0 and one named like "TAB3" maps to 3. The
            // index becomes the root node key, which the rule filters compare with TABNUM as a
            // number. A name that fits neither pattern makes Convert.ToInt32 throw out of the
            // constructor.
            int idx = 0;
            foreach (DataTable table in this.FieldsDataSet.Tables)
            {
                string tabName = table.TableName;
                if (tabName == "MAIN")
                    idx = 0;
                else
                    idx = Convert.ToInt32(tabName.Replace("TAB", ""));
                UltraTreeNode node = BlankFilds_uTree.Nodes.Add(idx.ToString(), tabName);

                foreach (DataColumn fcol in table.Columns)
                {
                    try
                    {
                        // The child key joins sheet and column name, e.g. "TAB3_SUMA". DataKey
                        // holds the DataColumn itself, so the handlers read its name and type from
                        // the node. An exception while adding or coloring one column is swallowed,
                        // and the loop goes on with the next column.
                        UltraTreeNode nodeT = node.Nodes.Add(tabName + "_" + fcol.ColumnName, fcol.Caption);
                        nodeT.DataKey = fcol;

                        DataRow[] fndRows = this.consRules.Select("TABNUM = " + nodeT.Parent.Key + " AND NAME = '" + fcol.ColumnName + "'");
                        if (fndRows.Length != 0)
                        {
                            // A field with a rule is green when FUNC is 1 ("Групування" in the
                            // function list) and red for any other function. A field with no rule
                            // is black. A DBNull FUNC fails the null test, so the field is red.
                            if (!(fndRows[0]["FUNC"] is DBNull) && Convert.ToInt16(fndRows[0]["FUNC"]) == 1)
                            {
                                nodeT.Override.NodeAppearance.ForeColor = System.Drawing.Color.Green;
                            }
                            else
                            {
                                nodeT.Override.NodeAppearance.ForeColor = System.Drawing.Color.Red;
                            }
                        }
                        else
                        {
                            nodeT.Override.NodeAppearance.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                    catch { }

                }


                // Only non-main sheets start expanded; the MAIN sheet (index 0) stays collapsed.
                if (idx > 0)
                    node.ExpandAll();
            }

        }

        /// <summary>
        /// Level 1 nodes are fields and level 0 nodes are sheets. For a field it shows name,
        /// caption and a short type name, then shows either the rule editors, when a rule exists,
        /// or the button that creates one.
        /// </summary>
        private void BlankFilds_uTree_AfterActivate(object sender, NodeEventArgs e)
        {
            if (e.TreeNode.Level == 1)
            {
                DataColumn col = (DataColumn)e.TreeNode.DataKey;
                string Type = string.Empty;
                switch (System.Type.GetTypeCode(col.DataType))
                {
                    case TypeCode.Double:
                        Type = "Float";
                        break;
                    case TypeCode.Int64:
                        Type = "Long";
                        break;
                    case TypeCode.String:
                        Type = "String";
                        break;
                    case TypeCode.DateTime:
                        Type = "Date";
                        break;
                    default:
                        Type = col.DataType.ToString();
                        break;
                }
                this.uLabel.Text = col.ColumnName + "\n" + col.Caption + "\n" + Type;

                DataRow[] fndRows = this.consRules.Select("TABNUM = " + e.TreeNode.Parent.Key + " AND NAME = '" + col.ColumnName + "'");
                if (fndRows.Length != 0)
                {
                    // Rows.IndexOf serves as a BindingSource position; the two agree because rows
                    // are only appended and removed rows are dropped from Rows by AcceptChanges.
                    consRules_bS.Position = this.consRules.Rows.IndexOf(fndRows[0]);
                    panelProps.Visible = true;
                    ultBut_props.Enabled = false;
                    ultBut_default.Enabled = true;
                }
                else
                {
                    panelProps.Visible = false;
                    ultBut_props.Enabled = true;
                    ultBut_default.Enabled = false;
                }

                panel.Visible = true;
            }
            else
            {
                panel.Visible = false;
            }

        }



        /// <summary>
        /// Hands the whole rule table to IReps, including any rows added by ultBut_Main, then
        /// closes; the button also carries DialogResult.OK.
        /// </summary>
        private void ubtnOK_Click(object sender, EventArgs e)
        {
            this.Reps.SetConsRules(_FormCode, this.consRules);
            this.Close();
        }

        /// <summary>
        /// Creates a rule for the active field with USED 0 and FUNC 0 (listed as "Сума"), leaving
        /// SORT empty. Because FUNC is not 1, the node turns red. Rows.Add appends, so the last
        /// index is the new row's position.
        /// </summary>
        private void ultBut_props_Click(object sender, EventArgs e)
        {
            if (BlankFilds_uTree.ActiveNode == null || BlankFilds_uTree.ActiveNode.Level != 1)
                return;

            DataRow row = this.consRules.NewRow();
            // TABNUM comes from the parent node key, the sheet index set when the tree was built.
            row["TABNUM"] = Convert.ToUInt16(BlankFilds_uTree.ActiveNode.Parent.Key);
            DataColumn col = (DataColumn)BlankFilds_uTree.ActiveNode.DataKey;
            row["NAME"] = col.ColumnName;
            row["USED"] = 0;
            row["FUNC"] = 0;

            this.consRules.Rows.Add(row);
            consRules_bS.Position = consRules.Rows.Count - 1;
            panelProps.Visible = true;
            ultBut_props.Enabled = false;
            ultBut_default.Enabled = true;
            BlankFilds_uTree.ActiveNode.Override.NodeAppearance.ForeColor = System.Drawing.Color.Red;

            this.BlankFilds_uTree.Update();
        }

        /// <summary>
        /// Removes the active field's rule. This button is enabled only after AfterActivate or
        /// ultBut_props has made that field's rule the current row.
        /// </summary>
        private void ultBut_default_Click(object sender, EventArgs e)
        {
            (consRules_bS.Current as DataRowView).Delete();
            // Delete on an unchanged row only marks it deleted, so it stays in Rows while the view
            // drops it. AcceptChanges removes it from Rows as well, keeping Rows indexes equal to
            // BindingSource positions.
            this.consRules.AcceptChanges();
            BlankFilds_uTree.ActiveNode.Override.NodeAppearance.ForeColor = System.Drawing.Color.Black;
            this.BlankFilds_uTree.Update();
            panelProps.Visible = false;
            ultBut_props.Enabled = true;
            ultBut_default.Enabled = false;
        }

        private void ubtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Rebuilds the tree as the constructor does, but each string field with no rule gets a new
        /// rule with USED 1 and FUNC BlankConsFuncKind.Main and is shown red. Fields that already
        /// have a rule keep it, so a second click adds no duplicates. The new rows are only added
        /// to the table and reach storage on OK.
        /// </summary>
        private void ultBut_Main_Click(object sender, EventArgs e)
        {
            BlankFilds_uTree.Nodes.Clear();

            int idx = 0;
            foreach (DataTable table in this.FieldsDataSet.Tables)
            {
                string tabName = table.TableName;
                if (tabName == "MAIN")
                    idx = 0;
                else
                    idx = Convert.ToInt32(tabName.Replace("TAB", ""));
                UltraTreeNode node = BlankFilds_uTree.Nodes.Add(idx.ToString(), tabName);

                foreach (DataColumn fcol in table.Columns)
                {
                    try
                    {
                        UltraTreeNode nodeT = node.Nodes.Add(tabName + "_" + fcol.ColumnName, fcol.Caption);
                        nodeT.DataKey = fcol;

                        DataRow[] fndRows = this.consRules.Select("TABNUM = " + nodeT.Parent.Key + " AND NAME = '" + fcol.ColumnName + "'");
                        if (fndRows.Length != 0)
                        {
                            if (!(fndRows[0]["FUNC"] is DBNull) && Convert.ToInt16(fndRows[0]["FUNC"]) == 1)
                            {
                                nodeT.Override.NodeAppearance.ForeColor = System.Drawing.Color.Green;
                            }
                            else
                            {
                                nodeT.Override.NodeAppearance.ForeColor = System.Drawing.Color.Red;
                            }
                        }
                        else if (Type.GetTypeCode(fcol.DataType) == TypeCode.String)
                        {
                            DataRow row = this.consRules.NewRow();
                            // idx equals the parent node key here, e.g. 3 for "TAB3", so the new
                            // row matches the filter that looks rules up.
                            row["TABNUM"] = Convert.ToUInt16(idx);
                            row["NAME"] = fcol.ColumnName;
                            row["USED"] = 1;
                            row["FUNC"] = (Int16)BlankConsFuncKind.Main;
                            this.consRules.Rows.Add(row);
                            nodeT.Override.NodeAppearance.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            nodeT.Override.NodeAppearance.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                    catch { }
                }


                if (idx > 0)
                    node.ExpandAll();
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
        /// Designer setup. The SORT combo offers an entry read from resources plus shorts 1 to 7,
        /// and the function combo offers shorts 0 to 7 with Ukrainian captions; these short values
        /// are what the bindings write into SORT and FUNC. AfterActivate and the four button
        /// handlers are wired here, and OK and Cancel also serve as the form's Accept and Cancel
        /// buttons.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBlankConsProperty));
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            this.BlankFilds_uTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.panel = new System.Windows.Forms.Panel();
            this.panelProps = new System.Windows.Forms.Panel();
            this.ultraLabel_SORT = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel_FUNCK = new Infragistics.Win.Misc.UltraLabel();
            this.SORT_uComboEditor = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.Func_uComboEditor = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.USED_uCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultBut_props = new DevExpress.XtraEditors.SimpleButton();
            this.ultBut_default = new DevExpress.XtraEditors.SimpleButton();
            this.uLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ultBut_Main = new Infragistics.Win.Misc.UltraButton();
            this.ubtnOK = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.BlankFilds_uTree)).BeginInit();
            this.panel.SuspendLayout();
            this.panelProps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SORT_uComboEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Func_uComboEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.USED_uCheckEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // BlankFilds_uTree
            // 
            this.BlankFilds_uTree.Location = new System.Drawing.Point(12, 12);
            this.BlankFilds_uTree.Name = "BlankFilds_uTree";
            this.BlankFilds_uTree.Size = new System.Drawing.Size(284, 329);
            this.BlankFilds_uTree.TabIndex = 5;
            this.BlankFilds_uTree.UseAppStyling = false;
            this.BlankFilds_uTree.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Standard;
            this.BlankFilds_uTree.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.BlankFilds_uTree_AfterActivate);
            // 
            // panel
            // 
            this.panel.Controls.Add(this.panelProps);
            this.panel.Controls.Add(this.ultBut_props);
            this.panel.Controls.Add(this.ultBut_default);
            this.panel.Controls.Add(this.uLabel);
            this.panel.Location = new System.Drawing.Point(314, 13);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(245, 328);
            this.panel.TabIndex = 6;
            // 
            // panelProps
            // 
            this.panelProps.Controls.Add(this.ultraLabel_SORT);
            this.panelProps.Controls.Add(this.ultraLabel_FUNCK);
            this.panelProps.Controls.Add(this.SORT_uComboEditor);
            this.panelProps.Controls.Add(this.Func_uComboEditor);
            this.panelProps.Controls.Add(this.USED_uCheckEditor);
            this.panelProps.Location = new System.Drawing.Point(11, 122);
            this.panelProps.Name = "panelProps";
            this.panelProps.Size = new System.Drawing.Size(223, 144);
            this.panelProps.TabIndex = 7;
            // 
            // ultraLabel_SORT
            // 
            this.ultraLabel_SORT.AutoSize = true;
            this.ultraLabel_SORT.Location = new System.Drawing.Point(3, 76);
            this.ultraLabel_SORT.Name = "ultraLabel_SORT";
            this.ultraLabel_SORT.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel_SORT.TabIndex = 11;
            this.ultraLabel_SORT.Text = "Сортування:";
            // 
            // ultraLabel_FUNCK
            // 
            this.ultraLabel_FUNCK.AutoSize = true;
            this.ultraLabel_FUNCK.Location = new System.Drawing.Point(3, 29);
            this.ultraLabel_FUNCK.Name = "ultraLabel_FUNCK";
            this.ultraLabel_FUNCK.Size = new System.Drawing.Size(54, 14);
            this.ultraLabel_FUNCK.TabIndex = 10;
            this.ultraLabel_FUNCK.Text = "Обробка:";
            // 
            // SORT_uComboEditor
            // 
            this.SORT_uComboEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem5.DataValue = resources.GetObject("valueListItem5.DataValue");
            valueListItem5.DisplayText = "";
            valueListItem6.DataValue = ((short)(1));
            valueListItem6.DisplayText = "1";
            valueListItem7.DataValue = ((short)(2));
            valueListItem7.DisplayText = "2";
            valueListItem8.DataValue = ((short)(3));
            valueListItem8.DisplayText = "3";
            valueListItem9.DataValue = ((short)(4));
            valueListItem9.DisplayText = "4";
            valueListItem10.DataValue = ((short)(5));
            valueListItem10.DisplayText = "5";
            valueListItem11.DataValue = ((short)(6));
            valueListItem11.DisplayText = "6";
            valueListItem12.DataValue = ((short)(7));
            valueListItem12.DisplayText = "7";
            this.SORT_uComboEditor.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12});
            this.SORT_uComboEditor.Location = new System.Drawing.Point(3, 96);
            this.SORT_uComboEditor.Name = "SORT_uComboEditor";
            this.SORT_uComboEditor.Size = new System.Drawing.Size(188, 21);
            this.SORT_uComboEditor.TabIndex = 9;
            // 
            // Func_uComboEditor
            // 
            this.Func_uComboEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem13.DataValue = ((short)(0));
            valueListItem13.DisplayText = "Сума";
            valueListItem14.DataValue = ((short)(1));
            valueListItem14.DisplayText = "Групування";
            valueListItem15.DataValue = ((short)(2));
            valueListItem15.DisplayText = "Мінімальне значення";
            valueListItem16.DataValue = ((short)(3));
            valueListItem16.DisplayText = "Максимальне значення";
            valueListItem17.DataValue = ((short)(4));
            valueListItem17.DisplayText = "Відсоток";
            valueListItem18.DataValue = ((short)(5));
            valueListItem18.DisplayText = "Поточне значення";
            valueListItem19.DataValue = ((short)(6));
            valueListItem19.DisplayText = "Середнє значення";
            valueListItem20.DataValue = ((short)(7));
            valueListItem20.DisplayText = "Значення з головної";
            this.Func_uComboEditor.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem13,
            valueListItem14,
            valueListItem15,
            valueListItem16,
            valueListItem17,
            valueListItem18,
            valueListItem19,
            valueListItem20});
            this.Func_uComboEditor.Location = new System.Drawing.Point(3, 49);
            this.Func_uComboEditor.Name = "Func_uComboEditor";
            this.Func_uComboEditor.Size = new System.Drawing.Size(188, 21);
            this.Func_uComboEditor.TabIndex = 8;
            // 
            // USED_uCheckEditor
            // 
            this.USED_uCheckEditor.AutoSize = true;
            this.USED_uCheckEditor.Location = new System.Drawing.Point(3, 3);
            this.USED_uCheckEditor.Name = "USED_uCheckEditor";
            this.USED_uCheckEditor.Size = new System.Drawing.Size(108, 17);
            this.USED_uCheckEditor.TabIndex = 7;
            this.USED_uCheckEditor.Text = "Обробляти поле";
            // 
            // ultBut_props
            // 
            this.ultBut_props.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultBut_props.Appearance.Options.UseFont = true;
            this.ultBut_props.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultBut_props.Location = new System.Drawing.Point(135, 293);
            this.ultBut_props.Name = "ultBut_props";
            this.ultBut_props.Size = new System.Drawing.Size(99, 23);
            this.ultBut_props.TabIndex = 11;
            this.ultBut_props.Text = "Налаштувати";
            this.ultBut_props.Click += new System.EventHandler(this.ultBut_props_Click);
            // 
            // ultBut_default
            // 
            this.ultBut_default.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultBut_default.Appearance.Options.UseFont = true;
            this.ultBut_default.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultBut_default.Location = new System.Drawing.Point(6, 293);
            this.ultBut_default.Name = "ultBut_default";
            this.ultBut_default.Size = new System.Drawing.Size(125, 23);
            this.ultBut_default.TabIndex = 10;
            this.ultBut_default.Text = "За замовчанням";
            this.ultBut_default.Click += new System.EventHandler(this.ultBut_default_Click);
            // 
            // uLabel
            // 
            this.uLabel.Location = new System.Drawing.Point(3, 3);
            this.uLabel.Name = "uLabel";
            this.uLabel.Size = new System.Drawing.Size(210, 97);
            this.uLabel.TabIndex = 1;
            // 
            // ultBut_Main
            // 
            this.ultBut_Main.Location = new System.Drawing.Point(329, 28);
            this.ultBut_Main.Name = "ultBut_Main";
            this.ultBut_Main.Size = new System.Drawing.Size(187, 41);
            this.ultBut_Main.TabIndex = 12;
            this.ultBut_Main.Text = "Встановити для полів String Значення з головної";
            this.ultBut_Main.Click += new System.EventHandler(this.ultBut_Main_Click);
            // 
            // ubtnOK
            // 
            this.ubtnOK.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnOK.Appearance.Options.UseFont = true;
            this.ubtnOK.AutoWidthInLayoutControl = true;
            this.ubtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ubtnOK.Location = new System.Drawing.Point(402, 355);
            this.ubtnOK.Name = "ubtnOK";
            this.ubtnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnOK.Size = new System.Drawing.Size(75, 23);
            this.ubtnOK.TabIndex = 3;
            this.ubtnOK.Text = "OK";
            this.ubtnOK.Click += new System.EventHandler(this.ubtnOK_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ubtnCancel.Location = new System.Drawing.Point(483, 355);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 4;
            this.ubtnCancel.Text = "Скасувати";
            this.ubtnCancel.Click += new System.EventHandler(this.ubtnCancel_Click);
            // 
            // FormBlankConsProperty
            // 
            this.AcceptButton = this.ubtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(567, 382);
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.BlankFilds_uTree);
            this.Controls.Add(this.ultBut_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormBlankConsProperty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Налаштування консолідації";
            ((System.ComponentModel.ISupportInitialize)(this.BlankFilds_uTree)).EndInit();
            this.panel.ResumeLayout(false);
            this.panelProps.ResumeLayout(false);
            this.panelProps.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SORT_uComboEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Func_uComboEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.USED_uCheckEditor)).EndInit();
            this.ResumeLayout(false);

        }

    }
}

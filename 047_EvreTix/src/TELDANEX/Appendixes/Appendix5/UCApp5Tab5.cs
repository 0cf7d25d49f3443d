/*
 * Shows one report table as a tab in the main window. Run reuses an instance of this control
 * already open among the window's tabs, or creates and links a new one, then activates it and
 * applies the subsystem color. InitializeComponent lays out a read-only grid above a splitter and
 * an operations panel. The toolbar handlers, RefreshView and UpdateMenu do nothing, and CloseQuery
 * never blocks closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

using ZvitData;
using ZvitInterface;
using ZvitShared;
using EvreTix;

using EvreTix.TELDANEX.Appendixes.Appendix5;

namespace EvreTix.TELDANEX.Appendixes.Appendix5
{
    /// <summary>
    /// UCApp5Tab5
    /// </summary>
    public class UCApp5Tab5 : System.Windows.Forms.UserControl, ITabUserControl2
    {
        #region Внутренние переменные

        /// <summary>
        /// Owns the binding source and is disposed with this control in Dispose.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private System.Windows.Forms.BindingSource bsTab5;
        #endregion

        #region Конструкторы и деструкторы

        public UCApp5Tab5(ZvitClientInterface.IMainWindow w)
        {
            //
            // Обязательный вызов для конструктора
            //
            InitializeComponent();
        }


        /// <summary>
        /// Opens the tab in the main window or activates the existing one
        /// </summary>
        /// <param name="w"></param>
        public static void Run(ZvitClientInterface.IMainWindow w)
        {
            UserControl uc = null;

            // The loop stops at the first match, so at most one tab of this kind is reused per
            // call.
            foreach (UserControl UC in w.TabUserControls)
                if (UC is UCApp5Tab5)
                {
                    uc = UC;
                    break;
                }

            // A new instance is linked into the window before it is activated and colored; a found
            // instance skips this step.
            if (uc == null)
            {
                uc = new UCApp5Tab5(w);
                w.LinkControl(uc);
            }

            w.ActivateControl(uc);
            w.ApplySubSysSubColor(ZvitInterface.SubSystems.Macros, uc);
        }

        public void UpdateMenu()
        {
        }

        public bool CloseQuery()
        {
            return true;
        }

        #endregion

        #region Open properties

        public string Caption
        {
            get
            {
                return "Додаток 5 ПФУ Таблиця 5. Відомості про суми, на які нараховується єдиний внесок, що сплачується фізичними особами.";
            }
            // The setter discards any value, so Caption always returns the fixed title.
            set
            { }
        }

        #endregion

        #region Init

        public void RefreshView()
        {
        }


        #endregion

        private void addpernew_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
        }

        /// <summary>
        /// Disposes
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only when disposing is true, while base.Dispose runs
            // in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void addperrst_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
        }

        private void edit_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
        }

        private void del_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
        }

        private void copy_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
        }
        #region Private methods


        #endregion
        #region Internal methods
        #endregion
        /// <summary>
        /// The designer turns off adding, deleting and updating rows, so the grid only displays
        /// data.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDocTree;
        private Splitter splitter1;
        /// <summary>
        /// Docking works in reverse order of Controls.Add. The panel takes the bottom 26 pixels,
        /// the splitter the 3 above it, and the grid fills the remaining 378 of the 407-pixel
        /// height.
        /// </summary>
        private Panel panelOper;


        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.bsTab5 = new System.Windows.Forms.BindingSource(this.components);
            this.ugDocTree = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelOper = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)this.bsTab5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDocTree)).BeginInit();
            this.SuspendLayout();
            // 
            // ugDocTree
            // 
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.ugDocTree.DisplayLayout.Appearance = appearance4;
            this.ugDocTree.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.ugDocTree.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocTree.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugDocTree.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocTree.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocTree.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugDocTree.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugDocTree.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugDocTree.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.OncePerRowIsland;
            this.ugDocTree.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            this.ugDocTree.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocTree.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugDocTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDocTree.Location = new System.Drawing.Point(0, 0);
            this.ugDocTree.Name = "ugDocTree";
            this.ugDocTree.Size = new System.Drawing.Size(643, 378);
            this.ugDocTree.TabIndex = 37;
            this.ugDocTree.Text = "ultraGrid1";
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 378);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(643, 3);
            this.splitter1.TabIndex = 39;
            this.splitter1.TabStop = false;
            // 
            // panelOper
            // 
            this.panelOper.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelOper.Location = new System.Drawing.Point(0, 381);
            this.panelOper.Name = "panelOper";
            this.panelOper.Size = new System.Drawing.Size(643, 26);
            this.panelOper.TabIndex = 38;
            // 
            // UCApp5Tab5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugDocTree);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panelOper);
            this.Name = "UCApp5Tab5";
            this.Size = new System.Drawing.Size(643, 407);
            ((System.ComponentModel.ISupportInitialize)this.bsTab5).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDocTree)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }

}

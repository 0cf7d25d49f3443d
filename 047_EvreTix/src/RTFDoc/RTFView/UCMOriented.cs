/*
 * Holds the pieces of a schema-oriented document view: an immutable set of operation-enable flags,
 * a plain record for a linked document, a grid summary that totals a sum column filtered by
 * operation direction, and a user control that wraps UCMOrientedBase. UCMOriented creates the
 * inner control in its constructors and forwards almost every call to it. It adds only a
 * right-hand panel with up/down buttons, shown in design mode, and a bottom status strip naming
 * the kind of the selected schema item. The grid calls the summary calculator in the order Begin,
 * Aggregate once per row, then End, with a running total carried between these calls.
 */
using Infragistics.Win.Misc;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static ZvitData.RTFTmplDS;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using ZvitData;

namespace EvreTix.RTFDoc.RTFView
{
    using Infragistics.Win.UltraWinGrid;
    using System.ComponentModel;
    using ZvitInterface;

    /// <summary>
    /// Flags are fixed at construction and exposed read-only. Note the constructor parameter order
    /// is add, edit, delete, create primary document, set executed.
    /// </summary>
    public class SelectedOperationEventArgs : EventArgs
    {
        private bool _EnableAddRow;
        private bool _EnableDeleteRow;
        private bool _EnableEditRow;
        private bool _EnableCreatePrimaryDoc;
        private bool _EnableSetExecuted;
        public SelectedOperationEventArgs(bool enableAddRow,
         bool enableEditRow, bool enableDeleteRow, bool enableCrtPrimaryDoc,
         bool enableSetExecuted)
        {
            _EnableAddRow = enableAddRow;
            _EnableDeleteRow = enableDeleteRow;
            _EnableEditRow = enableEditRow;
            _EnableCreatePrimaryDoc = enableCrtPrimaryDoc;
            _EnableSetExecuted = enableSetExecuted;

        }

        public bool EnableAddRow
        {
            get
            {
                return _EnableAddRow;
            }
        }

        public bool EnableDeleteRow
        {
            get
            {
                return _EnableDeleteRow;
            }
        }

        public bool EnableEditRow
        {
            get
            {
                return _EnableEditRow;
            }
        }

        public bool EnableCreatePrimaryDoc
        {
            get
            {
                return _EnableCreatePrimaryDoc;
            }
        }

        public bool EnableSetExecuted
        {
            get
            {
                return _EnableSetExecuted;
            }
        }
    }

    /// <summary>
    /// Plain holder pairing a linked document's date, number, name and sum with its RDCARDLINKSRow.
    /// </summary>
    public class LinkDocItem
    {
        public DateTime DocDate { get; set; }

        public string DocNum { get; set; }

        public string DocName { get; set; }

        public double DocSum { get; set; }

        public RDCARDLINKSRow LinkRow { get; set; }

    }


    /// <summary>
    /// Grid custom summary that adds up one column, optionally only for rows whose OPINOUTDIRECTION
    /// text matches the chosen direction.
    /// </summary>
    public class OpSummaryCalulator : ICustomSummaryCalculator
    {
        /// <summary>
        /// Running total shared by the three summary methods, so one instance serves one summary
        /// pass at a time.
        /// </summary>
        double opSum;
        private readonly ZvitInterface.RTFDoc.OpInOutDirection _InOutDirection;
        private readonly string _SummaryColumnName;

        public OpSummaryCalulator(string summaryColumnName, ZvitInterface.RTFDoc.OpInOutDirection inOutDir)
        {
            _SummaryColumnName = summaryColumnName;
            _InOutDirection = inOutDir;
        }

        /// <summary>
        /// Rows with a null or DBNull direction are skipped whatever the direction setting is.
        /// Input counts only "Надходження" rows, Output only "Витрата" rows, and any other
        /// direction value counts every row that has a direction. For example, with Input and rows
        /// (Надходження, 10), (Витрата, 5), (Надходження, null), the total is 10.
        /// </summary>
        public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
        {
            object dirRow = row.GetCellValue("OPINOUTDIRECTION");
            if (dirRow == null || dirRow == DBNull.Value)
                return;

            if (this._InOutDirection == ZvitInterface.RTFDoc.OpInOutDirection.Input)
            {
                if (dirRow.ToString() != "Надходження")
                    return; 
            }
            else 
            if (this._InOutDirection == ZvitInterface.RTFDoc.OpInOutDirection.Output)
            {
                if (dirRow.ToString() != "Витрата")
                    return;
            }

            object sumRow = row.GetCellValue(_SummaryColumnName);
            if (sumRow == null || sumRow == DBNull.Value)
                return;
            opSum = opSum + Convert.ToDouble(sumRow);
        }

        /// <summary>
        /// Resets the total so each recalculation starts from zero.
        /// </summary>
        public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
        {
            opSum = 0;
        }

        public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
        {
            return opSum;
        }
    }




    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class UCMOriented : UserControl
    {
        private UCMOrientedBase _UCMOrientedBase;
        private System.ComponentModel.IContainer components = null;
        private UltraPanel uPanelOp;
        private UltraPanel uPanelState;
        private UltraButton uBtSetUp;
        private UltraLabel ultraLabelActiveElementName;
        private UltraLabel ultraLabel1;
        private UltraButton uBtSetDown;

        /// <summary>
        /// The inner control is docked Fill and brought to front so it is docked last and takes
        /// only the space left by the right and bottom panels. The operation panel is shown only in
        /// DsgnMode.
        /// </summary>
        public UCMOriented(RTFDocument rtfReport, UCMOrientedBase.Mode mode, bool showWaitWnd)
        {
            InitializeComponent();
            _UCMOrientedBase = new UCMOrientedBase(rtfReport, mode, showWaitWnd);
            _UCMOrientedBase.Dock = DockStyle.Fill;
            _UCMOrientedBase.Parent = this;
            _UCMOrientedBase.BringToFront();
            uPanelOp.Visible = mode == UCMOrientedBase.Mode.DsgnMode;
        }

        /// <summary>
        /// Same as the other constructor, but also passes showToolTip to the inner control.
        /// </summary>
        public UCMOriented(RTFDocument rtfReport, UCMOrientedBase.Mode mode, bool showWaitWnd, bool showToolTip)
        {
            InitializeComponent();
            _UCMOrientedBase = new UCMOrientedBase(rtfReport, mode, showWaitWnd, showToolTip);
            _UCMOrientedBase.Dock = DockStyle.Fill;
            _UCMOrientedBase.Parent = this;
            _UCMOrientedBase.BringToFront();
            uPanelOp.Visible = mode == UCMOrientedBase.Mode.DsgnMode;
        }

        internal bool Modified
        {
            get
            {
                return this._UCMOrientedBase.Modified;
            }
        }

        /// <summary>
        /// Each add also attaches this control's label handler, so the handler is attached once per
        /// subscriber and detached once per removal.
        /// </summary>
        public event EventHandler<UCMOrientedBase.ItemData> SelectedShemaItemChangedEvent
        {
            add
            {
                this._UCMOrientedBase.SelectedShemaItemChanged += SelectedShemaItemChanged;
                this._UCMOrientedBase.SelectedShemaItemChanged += value;
            }
            remove
            {
                this._UCMOrientedBase.SelectedShemaItemChanged -= SelectedShemaItemChanged;
                this._UCMOrientedBase.SelectedShemaItemChanged -= value;
            }
        }

        public event EventHandler DeleteShemaItemEvent
        {
            add
            {
                this._UCMOrientedBase.DeleteShemaItemEvent += value;
            }
            remove
            {
                this._UCMOrientedBase.DeleteShemaItemEvent -= value;
            }
        }

        /// <summary>
        /// Returns focus to the last active child if there is one, otherwise to the control itself.
        /// </summary>
        public void FocusControl()
        {
            if (this.ActiveControl != null)
            {
                this.ActiveControl.Focus();
            }
            else
            {
                this.Focus();
            }
        }

        /// <summary>
        /// Keeps the operation panel's visibility in step with the mode, as the constructors do.
        /// </summary>
        public void SetMode(UCMOrientedBase.Mode m)
        {
            _UCMOrientedBase.SetMode(m);
            uPanelOp.Visible = m == UCMOrientedBase.Mode.DsgnMode;
        }

        public void ClearData()
        {
            _UCMOrientedBase.ClearData();
        }

        public void RebindData()
        {
            _UCMOrientedBase.RebindData();
        }

        public void RebindData(string tableName)
        {
            _UCMOrientedBase.RebindData(tableName);
        }

        internal void AddRec()
        {
            _UCMOrientedBase.AddRec();
        }

        internal void DeleteRec()
        {
            this._UCMOrientedBase.DeleteRec();
        }

        internal void UpdateMenu()
        {
            _UCMOrientedBase.UpdateMenu();
        }

        internal void Reload()
        {
            _UCMOrientedBase.Reload();
        }

        private void uBtSetUp_Click(object sender, EventArgs e)
        {
            _UCMOrientedBase.SetActiveControlUp();
        }

        private void uBtSetDown_Click(object sender, EventArgs e)
        {
             _UCMOrientedBase.SetActiveControlDown();
        }

        public void AddStripInCurrentPosition(PropertyXInfo pInfo)
        {
            _UCMOrientedBase.AddStripInCurrentPosition(pInfo);
        }
        public void AddGroupInCurrentPosition()
        {
            _UCMOrientedBase.AddGroupInCurrentPosition();
        }
        public void AddSeparatorInCurrentPosition()
        {
            _UCMOrientedBase.AddSeparatorInCurrentPosition();
        }
        public void AddTableInCurrentInputPosition(PropertyInfo pTableInfo, string showTableFieldName)
        {
            _UCMOrientedBase.AddTableInCurrentInputPosition(pTableInfo, showTableFieldName);
        }

        public void RemoveShemaItems(
           Dictionary<string, List<string>> deletedPropInfoList)
        {
            _UCMOrientedBase.RemoveShemaItems(deletedPropInfoList);
        }

        public void ResetPropInfoItem(string tableName, string newPropInfoName,
               string oldPropInfoName, string upElementName)
        {
            _UCMOrientedBase.ResetPropInfoItem(tableName, newPropInfoName, oldPropInfoName, upElementName);
        }

        public void ClearContent()
        {
            _UCMOrientedBase.ClearContent();
        }

        public void ResetRtfDocData(RTFDocument rtfReport)
        {
            _UCMOrientedBase.ResetRtfDocData(rtfReport);
        }

        /// <summary>
        /// Updates the status label from the item kind. Strip, Text and Value all show "Полоса",
        /// and any kind not listed leaves the label unchanged.
        /// </summary>
        private void SelectedShemaItemChanged(object sender, UCMOrientedBase.ItemData args)
        {
            switch (args.Kind)
            {
                case UCMOrientedBase.ItemKind.Group:
                    this.ultraLabelActiveElementName.Text = "Група";
                    break;
                case UCMOrientedBase.ItemKind.Strip:
                case UCMOrientedBase.ItemKind.Text:
                case UCMOrientedBase.ItemKind.Value:
                    this.ultraLabelActiveElementName.Text = "Полоса";
                    break;
                case UCMOrientedBase.ItemKind.Separator:
                    this.ultraLabelActiveElementName.Text = "Розділювач";
                    break;
                case UCMOrientedBase.ItemKind.Table:
                    this.ultraLabelActiveElementName.Text = "Таблиця";
                    break;
            }
        }

        public List<string> GetAllPropInfoNameList()
        {
            return _UCMOrientedBase.GetAllPropInfoNameList();
        }

        internal void SelectPropInfo(string tableName, string fieldName)
        {
            _UCMOrientedBase.SelectPropInfo(tableName, fieldName);
        }

        public string GenerateMOShema()
        {
            return _UCMOrientedBase.GenerateMOShema();
        }

        /// <summary>
        /// Centres the two buttons vertically with a 4-pixel gap between them. For a height of 336,
        /// half is 168, the up button (25 high) goes to y 141 and the down button to y 170.
        /// </summary>
        private void uPanelOp_SizeChanged(object sender, EventArgs e)
        {
            int uPanelheigth2 = this.uPanelOp.Height / 2;
            this.uBtSetUp.Location = new System.Drawing.Point(this.uBtSetUp.Location.X, uPanelheigth2 - this.uBtSetUp.Height - 2);
            this.uBtSetDown.Location = new System.Drawing.Point(this.uBtSetDown.Location.X,uPanelheigth2 + 2);
        }

        public List<UltraExpandableGroupBox> GetGroups()
        {
            return _UCMOrientedBase.GetGroups();
        }

        /// <summary>
        /// Gives direct access to the wrapped control for members this wrapper does not forward.
        /// </summary>
        public UCMOrientedBase BaseControl
        {
            get
            {
                return this._UCMOrientedBase;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            this._UCMOrientedBase.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. uPanelOp is 36 pixels wide and docked right, with its SizeChanged
        /// handler wired here. uPanelState is 22 pixels high and docked bottom, with the caption
        /// label and the active-element label both docked left. The active-element label starts as
        /// "Група".
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCMOriented));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.uPanelOp = new Infragistics.Win.Misc.UltraPanel();
            this.uBtSetDown = new Infragistics.Win.Misc.UltraButton();
            this.uBtSetUp = new Infragistics.Win.Misc.UltraButton();
            this.uPanelState = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabelActiveElementName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uPanelOp.ClientArea.SuspendLayout();
            this.uPanelOp.SuspendLayout();
            this.uPanelState.ClientArea.SuspendLayout();
            this.uPanelState.SuspendLayout();
            this.SuspendLayout();
            // 
            // uPanelOp
            // 
            this.uPanelOp.AutoScroll = true;
            // 
            // uPanelOp.ClientArea
            // 
            this.uPanelOp.ClientArea.Controls.Add(this.uBtSetDown);
            this.uPanelOp.ClientArea.Controls.Add(this.uBtSetUp);
            this.uPanelOp.Dock = System.Windows.Forms.DockStyle.Right;
            this.uPanelOp.Location = new System.Drawing.Point(464, 0);
            this.uPanelOp.Name = "uPanelOp";
            this.uPanelOp.Size = new System.Drawing.Size(36, 336);
            this.uPanelOp.TabIndex = 1;
            this.uPanelOp.SizeChanged += new System.EventHandler(this.uPanelOp_SizeChanged);
            // 
            // uBtSetDown
            // 
            appearance1.Image = resources.GetObject("appearance1.Image");
            this.uBtSetDown.Appearance = appearance1;
            this.uBtSetDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uBtSetDown.Location = new System.Drawing.Point(6, 76);
            this.uBtSetDown.Name = "uBtSetDown";
            this.uBtSetDown.Size = new System.Drawing.Size(25, 25);
            this.uBtSetDown.TabIndex = 1;
            this.uBtSetDown.Click += new System.EventHandler(this.uBtSetDown_Click);
            // 
            // uBtSetUp
            // 
            appearance2.Image = resources.GetObject("appearance2.Image");
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.uBtSetUp.Appearance = appearance2;
            this.uBtSetUp.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            this.uBtSetUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uBtSetUp.ImageSize = new System.Drawing.Size(14, 14);
            this.uBtSetUp.Location = new System.Drawing.Point(6, 45);
            this.uBtSetUp.Name = "uBtSetUp";
            this.uBtSetUp.Size = new System.Drawing.Size(25, 25);
            this.uBtSetUp.TabIndex = 0;
            this.uBtSetUp.Click += new System.EventHandler(this.uBtSetUp_Click);
            // 
            // uPanelState
            // 
            this.uPanelState.AutoScroll = true;
            // 
            // uPanelState.ClientArea
            // 
            this.uPanelState.ClientArea.Controls.Add(this.ultraLabelActiveElementName);
            this.uPanelState.ClientArea.Controls.Add(this.ultraLabel1);
            this.uPanelState.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uPanelState.Location = new System.Drawing.Point(0, 336);
            this.uPanelState.Name = "uPanelState";
            this.uPanelState.Size = new System.Drawing.Size(500, 22);
            this.uPanelState.TabIndex = 2;
            // 
            // ultraLabelActiveElementName
            // 
            appearance3.FontData.BoldAsString = "True";
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this.ultraLabelActiveElementName.Appearance = appearance3;
            this.ultraLabelActiveElementName.AutoSize = true;
            this.ultraLabelActiveElementName.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraLabelActiveElementName.Location = new System.Drawing.Point(105, 0);
            this.ultraLabelActiveElementName.Name = "ultraLabelActiveElementName";
            this.ultraLabelActiveElementName.Size = new System.Drawing.Size(36, 22);
            this.ultraLabelActiveElementName.TabIndex = 1;
            this.ultraLabelActiveElementName.Text = "Група";
            // 
            // ultraLabel1
            // 
            appearance4.TextHAlignAsString = "Center";
            appearance4.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance4;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(105, 22);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Активний елемент:";
            // 
            // UCMOriented
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.uPanelOp);
            this.Controls.Add(this.uPanelState);
            this.DoubleBuffered = true;
            this.Name = "UCMOriented";
            this.Size = new System.Drawing.Size(500, 358);
            this.uPanelOp.ClientArea.ResumeLayout(false);
            this.uPanelOp.ResumeLayout(false);
            this.uPanelState.ClientArea.ResumeLayout(false);
            this.uPanelState.ClientArea.PerformLayout();
            this.uPanelState.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

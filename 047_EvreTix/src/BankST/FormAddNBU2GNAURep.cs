/*
 * Shows a modal dialog that lists the bank-statement document templates available to the current
 * firm for a given period, and creates a document from the template the user picks. The
 * constructor stores the period and an optional open-view callback, then fills the list through
 * SetupList. The static ShowForm runs the dialog and, once it closes with OK, returns the created
 * document's code read from _CARDCODE. AddItem runs from both the OK button and a double-click: it
 * builds the creation parameters, asks the reports service to create the document, then lets the
 * callback open it or opens a document view itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MELVILIA.Config;
using DevExpress.XtraEditors;
using ZvitInterface;
using Infragistics.Win.UltraWinListView;
using ZvitClientInterface;

namespace EvreTix.BankST
{
    using Utils = ZvitClientInterface.Utils;
    public class FormAddNBU2GNAURep : ZvitClientInterface.FormZBase
    {
        #region constructors

        public FormAddNBU2GNAURep(ZvitInterface.EPeriodType perType, DateTime perDate, OpenView openViewHandler)
        {
            _PerType = perType;
            _PerDate = perDate;
            _OpenViewHandler = openViewHandler;

            InitializeComponent();
            if (Client.Globals.InteropMode != PrgInteropMode.External)
                Common.UI.CustomControls.SetButtonsStyle(
                    new SimpleButton[] { btCancel });
            SetupList();
        }

        #endregion

        /// <summary>
        /// The handler returns true when it has opened the document itself; false makes AddItem
        /// fall back to its own document view.
        /// </summary>
        public delegate bool OpenView(long CardCode, long FormCode, int IDClassif, long idRepCode);

        #region Properties

        #endregion

        #region fields

        private OpenView _OpenViewHandler;

        /// <summary>
        /// Code of the document created by AddItem; it stays 0 until a document is created and is
        /// read by ShowForm after the dialog closes.
        /// </summary>
        private long _CARDCODE;

        private EPeriodType _PerType;
        private DateTime _PerDate;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private UltraListView lwTmpl;
        private SimpleButton btOK;
        private SimpleButton btCancel;

        #endregion

        #region methods

        /// <summary>
        /// Показать форму вызовом метода
        /// </summary>
        /// <param name="openViewHandler">делегат вызова функции открытия окна предпросмотра одного документа из searchgrid</param>
        public static bool ShowForm(EPeriodType perType, DateTime perDate, OpenView openViewHandler)
        {
            long h;
            return ShowForm(perType, perDate, openViewHandler, out h);
        }
        /// <summary>
        /// Показать форму вызовом метода
        /// </summary>
        /// <param name="openViewHandler">делегат вызова функции открытия окна предпросмотра одного документа из searchgrid</param>
        /// <param name="cardCode">код созданного документа. Если пользователь отменил код = 0</param>
        public static bool ShowForm(EPeriodType perType, DateTime perDate, OpenView openViewHandler, out long cardCode)
        {
            bool bRet = false;
            cardCode = 0;
            using (FormAddNBU2GNAURep frm = new FormAddNBU2GNAURep(perType, perDate, openViewHandler))
            {
                if (frm.ShowDialog(Client.Globals.MainWindow.Win32Window) != DialogResult.OK)
                    return false;

                cardCode = frm._CARDCODE;
                // OK alone is not enough: if no item was selected, AddItem created nothing, the
                // code is still 0 and the result is false.
                bRet = cardCode != 0;
            }
            return bRet;
        }
        /// <summary>
        /// Загрузка доступных шаблонов
        /// </summary>
        private void SetupList()
        {
            IReps serv = MELVILIAEnvironment.GetObject<ZvitInterface.IReps>();


            // For a period in the current month the query uses today instead of _PerDate; for
            // example, _PerDate of the 1st and today the 17th of the same month queries with the
            // 17th, while a period in any other month uses _PerDate as given.
            ZvitData.TmplDS.FORMCODESDataTable vwList = serv.GetTemplatesBySignCmpl(
                    ZFormPartSubSys.BankStatement,
                    Client.Globals.CurrentFirm,
                    _PerType,
                    (_PerDate.Year == DateTime.Today.Year && _PerDate.Month == DateTime.Today.Month) ?
                        DateTime.Today : _PerDate,
                    Client.Globals.UserID);

            // EndUpdate sits in finally so list painting resumes even if adding a row throws.
            lwTmpl.BeginUpdate();
            try
            {
                foreach (ZvitData.TmplDS.FORMCODESRow row in vwList)
                {
                    UltraListViewItem item = new UltraListViewItem(row.CHARCODE, new object[] { row.NAME });
                    // The key keeps the template code as text; AddItem turns it back into a number
                    // with Convert.ToInt64.
                    item.Key = row.CODE.ToString();
                    lwTmpl.Items.Add(item);
                }
            }
            finally
            {
                lwTmpl.EndUpdate();
            }

            if (lwTmpl.MainColumn != null)
                lwTmpl.MainColumn.PerformAutoResize();

            foreach (UltraListViewSubItemColumn col in lwTmpl.SubItemColumns)
                col.PerformAutoResize();

            // Selecting the first row lets OK create a document without the user clicking a row
            // first.
            if (lwTmpl.Items.Count > 0)
                Utils.SetListSelection(lwTmpl, lwTmpl.Items[0]);
        }

        private void lwTmpl_ItemDoubleClick(object sender, ItemDoubleClickEventArgs e)
        {
            AddItem();
            // Setting DialogResult closes the modal dialog after the document is created.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Создать выбранный документ
        /// </summary>
        private void AddItem()
        {
            UltraListViewItem item = Utils.GetListActiveItem(lwTmpl);
            if (item == null)
                return;

            ZvitInterface.DocCrtParam crtParam = new ZvitInterface.DocCrtParam();
            crtParam.CrtUserId = Client.Globals.UserID;
            crtParam.FormCode = Convert.ToInt64(item.Key);
            crtParam.IDOrg = Client.Globals.CurrentFirm;
            crtParam.ModUserId = Client.Globals.UserID;
            crtParam.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
            // Without a period type the document gets a Day period dated the first of the current
            // month; for example, on the 17th, AddDays(1 - 17) moves back to the 1st.
            if (_PerType != ZvitInterface.EPeriodType.None)
            {
                crtParam.PerType = _PerType;
                crtParam.PerDate = _PerDate;
            }
            else
            {
                crtParam.PerType = ZvitInterface.EPeriodType.Day;
                crtParam.PerDate = DateTime.Now.Date.AddDays(1 - DateTime.Now.Day);
            }


            IReps servRep = MELVILIAEnvironment.GetObject<IReps>();
            long cardCode = servRep.CreateDocument(crtParam);
            this._CARDCODE = cardCode;

          

            // The last two callback arguments are passed as -1; if the callback reports it opened
            // the document, no second view is opened here.
            if (_OpenViewHandler != null && _OpenViewHandler(cardCode, (long)crtParam.FormCode, -1, -1))
                return;

            UCDocMain2.OpenDocView(servRep.OpenDocument(cardCode, false), SubSystems.bs2GNAURep);
        }
        #endregion

        /// <summary>
        /// btOK has DialogResult OK, so the dialog closes once this handler returns.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            AddItem();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            UltraListViewSubItemColumn colName = new UltraListViewSubItemColumn("NAME");
            this.panel1 = new System.Windows.Forms.Panel();
            this.lwTmpl = new UltraListView();
            this.btOK = new SimpleButton();
            this.btCancel = new SimpleButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lwTmpl)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btOK);
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 144);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(701, 40);
            this.panel1.TabIndex = 0;
            // 
            // lwTmpl
            // 
            this.lwTmpl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lwTmpl.ItemSettings.HideSelection = false;
            this.lwTmpl.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lwTmpl.Location = new System.Drawing.Point(0, 0);
            this.lwTmpl.MainColumn.AutoSizeMode = ColumnAutoSizeMode.Header | ColumnAutoSizeMode.AllItems;
            this.lwTmpl.MainColumn.Key = "CHARCODE";
            this.lwTmpl.MainColumn.Text = "Код";
            this.lwTmpl.Name = "lwTmpl";
            this.lwTmpl.Size = new System.Drawing.Size(701, 144);
            colName.AutoSizeMode = ColumnAutoSizeMode.Header | ColumnAutoSizeMode.AllItems;
            colName.Key = "NAME";
            colName.Text = "Найменування";
            this.lwTmpl.SubItemColumns.AddRange(new UltraListViewSubItemColumn[] { colName });
            this.lwTmpl.TabIndex = 1;
            this.lwTmpl.Text = "ultraListView1";
            this.lwTmpl.View = UltraListViewStyle.Details;
            this.lwTmpl.ViewSettingsDetails.ColumnAutoSizeMode = ColumnAutoSizeMode.Header | ColumnAutoSizeMode.AllItems;
            this.lwTmpl.ViewSettingsDetails.FullRowSelect = true;
            this.lwTmpl.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, -1);
            this.lwTmpl.ItemDoubleClick += new ItemDoubleClickEventHandler(this.lwTmpl_ItemDoubleClick);
            // 
            // btOK
            // 
            this.btOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btOK.Appearance.Options.UseFont = true;
            this.btOK.AutoWidthInLayoutControl = true;
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(542, 10);
            this.btOK.Name = "btOK";
            this.btOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 13;
            this.btOK.Text = "ОК";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(623, 10);
            this.btCancel.Name = "btCancel";
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 12;
            this.btCancel.Text = "Скасувати";
            // 
            // FormAddNBU2GNAURep
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(701, 184);
            this.Controls.Add(this.lwTmpl);
            this.Controls.Add(this.panel1);
            this.Name = "FormAddNBU2GNAURep";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Вибір документа";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lwTmpl)).EndInit();
            this.ResumeLayout(false);
        }

    }
}

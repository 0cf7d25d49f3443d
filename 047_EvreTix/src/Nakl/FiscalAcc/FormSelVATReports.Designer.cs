using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Misc;

using ZvitShared.Const;

using ZvitInterface;
using ObjHelper = ZvitInterface.ObjHelper;


namespace EvreTix.Nakl.FiscalAcc
{
    public class FormSelVATReports : ZvitClientInterface.FormZBase
    {
        /// <summary>
        /// Режим работы формы
        /// </summary>
        private enum Mode
        {
            Create = 0,
            Sign = 1,
            Send = 2
        }

        private Mode _mode;
        private List<long> _SelectedForms;
        private long[] _SkipForms;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinListView.UltraListView lwForms;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btOK;
        private DevExpress.XtraEditors.SimpleButton btCancel;

        /// <summary>
        /// элементы mode задают режим работы формы
        /// </summary>
        private FormSelVATReports(Mode mode, VATKind vatKind, ZvitInterface.EPeriodType perType,
            DateTime perDate, DateTime perDateByRstType, long[] skipForms)
        {
            _mode = mode;
            _SelectedForms = new List<long>();
            _SkipForms = skipForms;

            this.InitializeComponent();

            if (Client.Globals.InteropMode != PrgInteropMode.Decision)
            {
                Common.UI.CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { btCancel });
            }

            LoadFormsList(mode, vatKind, perType, perDate, perDateByRstType);
            SetOKEnabled();

            switch (mode)
            {
                case Mode.Create: ultraLabel1.Text = ZvitShared.Resource.NaklResource.CreatePack; break;
                case Mode.Sign: ultraLabel1.Text = ZvitShared.Resource.NaklResource.SignPack; break;
                case Mode.Send: ultraLabel1.Text = ZvitShared.Resource.NaklResource.SendPack; break;
                default: ultraLabel1.Text = ZvitShared.Resource.NaklResource.CreatePack; break;
            }
        }

        /// <summary>
        /// Операция создания набора заполняемых форм
        /// </summary>
        public static List<long> ShowForm(ZvitShared.Const.VATKind vatKind, ZvitInterface.EPeriodType perType,
            DateTime perDate, DateTime perDateByRstType, long[] skipForms)
        {
            object handle = null;
            FormSelVATReports form = null;
            try
            {
                System.Windows.Forms.Application.DoEvents();
                handle = Client.Globals.MainWindow.ShowWaitScreen();
                form = new FormSelVATReports(Mode.Create, vatKind, perType, perDate, perDateByRstType, skipForms);
                Client.Globals.MainWindow.HideWait(handle);
                handle = null;
                if (form.ShowDialog(Client.Globals.MainWindow.Win32Window) == System.Windows.Forms.DialogResult.OK)
                {
                    return form._SelectedForms;
                }
            }
            finally
            {
                if (handle != null) Client.Globals.MainWindow.HideWait(handle);
                if (form != null) form.Dispose();
            }

            return null;
        }



        /// <summary>
        /// Показ формы для подписания: только существующие выбранные формы
        /// </summary>
        public static List<long> ShowForSign(VATKind vatKind, ZvitInterface.EPeriodType perType,
            DateTime perDate, DateTime perDateByRstType)
        {
            using (FormSelVATReports form = new FormSelVATReports(Mode.Sign, vatKind, perType, perDate, perDateByRstType, null))
            {
                if (form.ShowDialog(Client.Globals.MainWindow.Win32Window) == System.Windows.Forms.DialogResult.OK)
                {
                    return form._SelectedForms;
                }
            }

            return null;
        }


        /// <summary>
        /// Показ формы для отправки: только существующие выбранные формы
        /// </summary>
        public static List<long> ShowForSend(VATKind vatKind, ZvitInterface.EPeriodType perType,
            DateTime perDate, DateTime perDateByRstType)
        {
            using (FormSelVATReports form = new FormSelVATReports(Mode.Send, vatKind, perType, perDate, perDateByRstType, null))
            {
                if (form.ShowDialog(Client.Globals.MainWindow.Win32Window) == System.Windows.Forms.DialogResult.OK)
                {
                    return form._SelectedForms;
                }
            }

            return null;
        }


        /// <summary>
        /// Заполнить перечень форм налоговых документов
        /// </summary>
        private void LoadFormsList(Mode mode, VATKind vatKind, ZvitInterface.EPeriodType perType, DateTime perDate, DateTime perDateByRstType)
        {
            VATKindInfo vatInfo = null;

            foreach (VATKindInfo vi in VATKindInfo.VATS_01112024)
                if (vi.Kind == vatKind)
                {
                    vatInfo = vi;
                    break;
                }

            if (vatInfo == null) return;

            lwForms.BeginUpdate();
            try
            {
                ZvitInterface.IFiscalAcc pFisc = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IFiscalAcc>();

                //проверяем состояние реестра налоговых за период (для того что бы отметить те РВДРС, по которым есть НН)
                System.Collections.Generic.List<VATDocInfoItem> VatInfo = pFisc.GetVATDocsInfo(Client.Globals.CurrentFirm, Client.Globals.IsCurrFirmJur, perType, perDate);
                _SelectedForms.Clear();
                lwForms.Items.Clear();

                UltraListViewItem item;

                //если для отправки, то формируем первым реестр
                if ((mode == Mode.Send) || (mode == Mode.Sign))
                {
                    var RstInfo = DocNaklRst.GetRstByVatKind(vatKind, perDateByRstType);
                    if (RstInfo != null)
                    {
                        if (AcceptFormForMode(mode, RstInfo.FormCode, VatInfo))
                        {
                            //проверка того что есть накладная за этот период, а если нет, то создать запись в реестре
                            var NaklRstType = NaklFunction.GetRstTypeByForm(RstInfo.FormCode);
                            var Nakl = ObjHelper.GetNakl.GetCardCodesAndPortion_ASCByPeriodAndNaklType(perDate, (int)perType, Client.Globals.CurrentFirm,
                            (long)NaklRstType, Client.Globals.IsCurrFirmJur);
                            if ((Nakl != null) && (Nakl.Count > 0))
                            {
                                foreach (var nakl in Nakl)
                                {
                                    ObjHelper.FiscalAcc.AddVATDOCSRec(nakl.Key, perType, perDate);
                                    break;
                                }
                            }

                            item = lwForms.Items.Add(RstInfo.CharCode, RstInfo.CharCode + " Реєстр податкових накладних \"" + RstInfo.FullCaption + "\"");
                            item.Tag = RstInfo;

                            if (pFisc.IsVATDocExists(Client.Globals.CurrentFirm, RstInfo.FormCode, perType, perDate))
                                item.CheckState = CheckState.Checked;
                            else
                            {
                                item.Appearance.ForeColor = Color.Gray;
                                item.Enabled = false;
                            }
                        }
                    }
                }

                foreach (VATDocInfo dinfo in vatInfo.DocsInfo)
                {
                    if ((_SkipForms != null) && (Array.IndexOf(_SkipForms, (long)dinfo.FormCode) >= 0))
                        continue;

                    if (AcceptFormForMode(mode, dinfo.FormCode, VatInfo))
                    {
                        item = lwForms.Items.Add(dinfo.CharCode, dinfo.CharCode + " " + dinfo.FullCaption);
                        item.Tag = dinfo;

                        if (pFisc.IsVATDocExists(Client.Globals.CurrentFirm, dinfo.FormCode, perType, perDate))
                        {
                            if ((mode == Mode.Send) || (mode == Mode.Sign))
                                item.CheckState = CheckState.Checked;
                        }
                        else
                        {
                            item.Appearance.ForeColor = Color.Gray;
                            if ((mode == Mode.Send) || (mode == Mode.Sign)) item.Enabled = false;
                        }
                    }
                }
            }
            finally
            {
                lwForms.EndUpdate();
            }
        }

        /// <summary>
        /// Проверка на то что форма создана или подписана в зависимости от режима
        /// </summary>
        private bool AcceptFormForMode(Mode mode, long form, List<VATDocInfoItem> vatInfo)
        {
            bool res = true;

            if (mode == Mode.Create) return true;

            foreach (VATDocInfoItem info in vatInfo)
            {
                if (info.FormCode == form)
                {
                    if (mode == Mode.Sign)
                    {
                        if (info.States.IndexOf(VATDocStt.dst_pst_signed) >= 0) continue;
                        res = false;
                        break;
                    }

                    if (mode == Mode.Send)
                    {
                        if ((info.States.IndexOf(VATDocStt.dst_pst_signed) < 0) &&
                            (info.States.IndexOf(VATDocStt.dst_sended) < 0))
                        {
                            res = false;
                            break;
                        }
                    }
                }
            }

            return res;
        }
 
        /// <summary>
        /// Разрести кнопку OK
        /// </summary>
        private void SetOKEnabled()
        {
            bool b = false;
            foreach (UltraListViewItem item in lwForms.Items)
            {
                if (item.CheckState == CheckState.Checked)
                {
                    b = true;
                    break;
                }
            }

            btOK.Enabled = b;
        }

        private void lwForms_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            this.SetOKEnabled();
            if (e.Item != null && e.Item.Tag != null)
            {
                VATDocInfo vinfo = e.Item.Tag as VATDocInfo;
                if (vinfo != null)
                {
                    int idx = _SelectedForms.IndexOf(vinfo.FormCode);
                    if (e.Item.CheckState == CheckState.Checked)
                    {
                        if (idx < 0)
                        {
                            if (vinfo.DocType == VATDocType.vdt_Generated)
                                _SelectedForms.Add(vinfo.FormCode);
                            else _SelectedForms.Insert(0, vinfo.FormCode);
                        }
                    }
                    else
                    {
                        if (idx >= 0) _SelectedForms.RemoveAt(idx);
                    }
                }
            }
        }

        private void lwForms_ItemCheckStateChanging(object sender, ItemCheckStateChangingEventArgs e)
        {
            if ((this._mode == Mode.Send) || (this._mode == Mode.Sign))
            {
                //отказ от подписи/отправки реестра ПЦК
                if ((e.NewValue == CheckState.Unchecked) && (e.Item != null) && (e.Item.Tag != null))
                {
                    VATDocInfo vinfo = e.Item.Tag as VATDocInfo;

                    if (vinfo!= null)
                    {
                        if (ObjHelper.GetReps.CheckIsDPAPacketForm(vinfo.FormCode, PacketFormType.pft_Rst))
                        {
                            e.Cancel = true;
                        }
                    }
                }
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

        private void InitializeComponent()
        {
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.lwForms = new Infragistics.Win.UltraWinListView.UltraListView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btOK = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lwForms)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(8, 8);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(448, 24);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Виберіть звіти, які необхідно створити:";
            // 
            // lwForms
            // 
            this.lwForms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lwForms.Location = new System.Drawing.Point(8, 32);
            this.lwForms.Margin = new System.Windows.Forms.Padding(8);
            this.lwForms.Name = "lwForms";
            this.lwForms.Size = new System.Drawing.Size(448, 224);
            this.lwForms.TabIndex = 1;
            this.lwForms.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lwForms.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lwForms.ViewSettingsList.ImageSize = new System.Drawing.Size(0, -1);
            this.lwForms.ViewSettingsList.MultiColumn = false;
            this.lwForms.ItemCheckStateChanging += new Infragistics.Win.UltraWinListView.ItemCheckStateChangingEventHandler(this.lwForms_ItemCheckStateChanging);
            this.lwForms.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.lwForms_ItemCheckStateChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btOK);
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(8, 256);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(448, 30);
            this.panel1.TabIndex = 2;
            // 
            // btOK
            // 
            this.btOK.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btOK.Appearance.Options.UseFont = true;
            this.btOK.AutoWidthInLayoutControl = true;
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(287, 3);
            this.btOK.Name = "btOK";
            this.btOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 0;
            this.btOK.Text = "ОК";
            // 
            // btCancel
            // 
            this.btCancel.AllowFocus = false;
            this.btCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(368, 3);
            this.btCancel.Name = "btCancel";
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Скасувати";
            // 
            // FormSelVATReports
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(464, 294);
            this.Controls.Add(this.lwForms);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ultraLabel1);
            this.Name = "FormSelVATReports";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Перелік звітів";
            ((System.ComponentModel.ISupportInitialize)(this.lwForms)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Shows a modal address-book picker around the ucAddrBook1 control and hands the chosen
 * ADDRBOOKRow back to callers. The static ShowSelAddr and ShowSelPartnerAddr methods build the
 * form inside Utils.RunInMainThread and set which toolbar buttons are enabled. Only after OK do
 * they pass the row through ProcessMailTest, which can overwrite the recipient e-mail in mail test
 * mode. Every constructor wires the same two links: the control gets EnableToolBar as a callback,
 * and its UpdateExternalToolbar event drives UpdateMenu. Toolbar clicks are forwarded by key to
 * the control, and closing with OK may store the selected code in user config before CloseQuery
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ZvitInterface;
using ZvitClientInterface;
using Common.UI;
using MELVILIA.Config;
using Infragistics.Win.UltraWinToolbars;
using ZvitData;
using ZvitShared.Resource;
using Infragistics.Win.Misc;

namespace EvreTix.Mail
{
    using Utils = ZvitClientInterface.Utils;
    public partial class FormSelAddr : FormZBase
    {
        /// <summary>
        /// Signature of the callback handed to the address book control as EnabToolDlg; every
        /// constructor binds it to EnableToolBar.
        /// </summary>
        internal delegate void EnableToolbar(bool enable, bool filterOn);

        /// <summary>
        /// Maps toolbar tool keys to image names for ChangeIcons; the keys must match the
        /// ButtonTool keys created in InitializeComponent, or those tools keep their old images.
        /// </summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>()
        {
            { "del_rec", "delete_item" },
            { "add_rec", "add_item" },
            { "edit_rec", "edit_item" },
            { "filter_on", "filter_on" },
            { "filter_off", "filter_off" }
        };

        /// <summary>
        /// Keeps the EnableToolBar delegate that is also given to ucAddrBook1.EnabToolDlg.
        /// </summary>
        private EnableToolbar et;

        /// <summary>
        /// Handler for the control's UpdateExternalToolbar event; because it reads add_rec,
        /// EnableToolBar(false, ...) keeps edit and delete off even when rows exist. Example: 3
        /// rows, isGov false, add enabled gives both enabled; 0 rows disables both.
        /// </summary>
        private void UpdateMenu(int rowsCount, bool isGov)
        {
            // Edit and delete need at least one row, a row that is not marked isGov and an enabled
            // add button. Add and the filter buttons are left as they are.
            ultraToolbarsManager1.Tools["edit_rec"].SharedProps.Enabled =
                ultraToolbarsManager1.Tools["del_rec"].SharedProps.Enabled = rowsCount != 0 && !isGov &&
                    ultraToolbarsManager1.Tools["add_rec"].SharedProps.Enabled;
        }

        /// <summary>
        /// Unlike the other constructors, this one never calls ucAddrBook1.Init; it only applies
        /// styling, icons and callbacks.
        /// </summary>
        public FormSelAddr()
        {
            InitializeComponent();

            // The button style is applied to the cancel button only, and only outside Local
            // interop mode.
            if (Client.Globals.InteropMode != PrgInteropMode.Local)
            {
                CustomControls.SetButtonsStyle(ultraButton2);
            }

            // Must run after InitializeComponent, because it works on the tools that
            // InitializeComponent adds to ultraToolbarsManager1.
            ChangeIcons();
            et = this.EnableToolBar;
            ucAddrBook1.EnabToolDlg = et;
            ucAddrBook1.UpdateExternalToolbar +=new Action<int, bool>(UpdateMenu);
        }

        public FormSelAddr(MailAddrType addrType)
        {
            InitializeComponent();

            if (Client.Globals.InteropMode != PrgInteropMode.Local)
            {
                CustomControls.SetButtonsStyle(ultraButton2);
            }

            ChangeIcons();
            // Wraps the single address type in a one-element array, as Init takes an array.
            ucAddrBook1.Init(new MailAddrType[] {addrType}, true);

            et = this.EnableToolBar;
            ucAddrBook1.EnabToolDlg = et;
            ucAddrBook1.UpdateExternalToolbar += new Action<int, bool>(UpdateMenu);
        }

        public FormSelAddr(MailAddrType addrType, string edrpouFilter)
        {
            InitializeComponent();

            if (Client.Globals.InteropMode != PrgInteropMode.Local)
            {
                CustomControls.SetButtonsStyle(ultraButton2);
            }

            ChangeIcons();
            // The EDRPOU filter is assigned before Init is called.
            ucAddrBook1.EdrpouFilter = edrpouFilter;
            ucAddrBook1.Init(new MailAddrType[] { addrType }, true);

            et = this.EnableToolBar;
            ucAddrBook1.EnabToolDlg = et;
            ucAddrBook1.UpdateExternalToolbar += new Action<int, bool>(UpdateMenu);
        }

        public FormSelAddr(MailAddrType addrType, int partNum)
        {
            InitializeComponent();

            if (Client.Globals.InteropMode != PrgInteropMode.Local)
            {
                CustomControls.SetButtonsStyle(ultraButton2);
            }

            ChangeIcons();
            // Passes partNum with isCertReq false and formPrtGrp 0.
            ucAddrBook1.Init(new MailAddrType[] {addrType}, true, partNum, false, 0);

            et = this.EnableToolBar;
            ucAddrBook1.EnabToolDlg = et;
            ucAddrBook1.UpdateExternalToolbar += new Action<int, bool>(UpdateMenu);
        }

        public FormSelAddr(MailAddrType[] addrType, int partNum, bool isCertReq, int formPrtGrp)
        {
            InitializeComponent();

            if (Client.Globals.InteropMode != PrgInteropMode.Local)
            {
                CustomControls.SetButtonsStyle(ultraButton2);
            }

            ChangeIcons();
            ucAddrBook1.Init(addrType, true, partNum, isCertReq, formPrtGrp);

            et = this.EnableToolBar;
            ucAddrBook1.EnabToolDlg = et;
            ucAddrBook1.UpdateExternalToolbar += new Action<int, bool>(UpdateMenu);
        }

        // Изменение иконок
        private void ChangeIcons()
        {
            // Applies the general image replacement first, then the key-to-image mapping from
            // _customRes.
            MenuUtils.ChangeImagesForToolBarOld(ultraToolbarsManager1, false);
            MenuUtils.ChangeImagesForToolBar(ultraToolbarsManager1, _customRes, false);
        }

        // Свойство возвращает выбранную строку
        public MailAddrBookDS.ADDRBOOKRow Row
        {
            // Returns the control's current row, which can be null; the static helpers read it
            // only after the dialog returns OK.
            get
            {
                return ucAddrBook1.CurrRow;
            }
        }

        // Для режима тестирования подстановка как получателя пользователя
        // тестирования. Функция используется в формах выбора адреса
        // при формировании почты или при выводе адреса на печать
        // showInfo - для тестирования конкретных паттернов выбора адреса
        //            выводить инфо о тестовом адресате не надо
        public static MailAddrBookDS.ADDRBOOKRow ProcessMailTest(MailAddrBookDS.ADDRBOOKRow row,
            bool showInfo)
        {
            // The row is changed in place only when it is non-null, test mode is on and a test
            // address is set; otherwise it is returned untouched. AcceptChanges commits the new
            // RCVEMAIL so the row is no longer marked as modified.
            IGlobalConfig config = MELVILIAEnvironment.GetObject<IGlobalConfig>();
            if (row != null && config.MailTestMode && !string.IsNullOrEmpty(config.MailTestRcvAddr))
            {
                row.RCVEMAIL = config.MailTestRcvAddr;
                row.AcceptChanges();

                if (showInfo)
                {
                    MsgBox.Show(
                        string.Format(MailResource.MailTestWarn, row.RCVEMAIL),
                        System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }

            return row;
        }

        public static MailAddrBookDS.ADDRBOOKRow ProcessMailTest(MailAddrBookDS.ADDRBOOKRow row)
        {
            // Shortcut that always shows the test-recipient warning.
            return ProcessMailTest( row, true);
        }

        // Вызов формы адресной книги
        public static MailAddrBookDS.ADDRBOOKRow ShowSelAddr(MailAddrType addrType)
        {
            // Both values are set inside the delegate and read after RunInMainThread returns.
            MailAddrBookDS.ADDRBOOKRow retVal = null;
            bool isOK = false;

            Utils.RunInMainThread(delegate()
            {
                // The using block disposes the form after Row has been read from it.
                using (FormSelAddr form = new FormSelAddr(addrType))
                {
                // В адресной книге не всегда можно
                // поменять адрес
                form.EnableToolBar(
                     addrType != MailAddrType.EXTERNAL,
                    false);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    isOK = true;
                    retVal = form.Row;
                }
                }
            });
            // A cancelled dialog returns null without calling ProcessMailTest.
            if (isOK)
            {
                return ProcessMailTest(retVal);
            }
            return null;
        }

        public static MailAddrBookDS.ADDRBOOKRow ShowSelPartnerAddr(string edrpouFilter)
        {
            MailAddrBookDS.ADDRBOOKRow retVal = null;
            bool isOK = false;

            Utils.RunInMainThread(delegate ()
            {
                using (FormSelAddr form = new FormSelAddr(MailAddrType.PARTNERS, edrpouFilter))
                {

                // The partner picker always enables the editing buttons and starts with the filter
                // off.
                form.EnableToolBar(true, false);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    isOK = true;
                    retVal = form.Row;
                }
                }
            });
            if (isOK)
            {
                return ProcessMailTest(retVal);
            }
            return null;
        }

        // Вызов формы адресной книги
        public static MailAddrBookDS.ADDRBOOKRow ShowSelAddr(MailAddrType addrType, int partNum,
            bool isCertReq)
        {
            // Wraps the single type in an array and uses formPrtGrp 0.
            return ShowSelAddr(new MailAddrType[] { addrType }, partNum, isCertReq, 0);
        }

        // Вызов формы адресной книги
        public static MailAddrBookDS.ADDRBOOKRow ShowSelAddr(MailAddrType[] addrType, int partNum,
            bool isCertReq, int formPrtGrp)
        {
            bool isOK = false;
            MailAddrBookDS.ADDRBOOKRow retVal = null;

            Utils.RunInMainThread(delegate()
            {
                using (FormSelAddr form = new FormSelAddr(addrType, partNum, isCertReq, formPrtGrp))
                {

                // Редактировать можно для всех типов адресов кроме внешних
                bool enableFilter = true;
                // Despite its name, enableFilter becomes EnableToolBar's value and so controls the
                // add, edit and delete buttons. Any EXTERNAL entry turns it off; for example,
                // {LOCAL, EXTERNAL} gives false.
                foreach (MailAddrType type in addrType)
                {
                    if (type == MailAddrType.EXTERNAL)
                    {
                        enableFilter = false;
                        break;
                    }
                }
                form.EnableToolBar(enableFilter, false);

                // Для 58 стоит ограничение - он должен
                // получить письмо
                if (partNum == 58)
                {
                    // When partNum equals 58, the dialog is never shown. A new row with fixed
                    // CODE, RCVTYPE, RCVPARENT and CERTSERIAL values is returned as if OK were
                    // pressed, and it still goes through ProcessMailTest.
                    isOK = true;
                    MailAddrBookDS.ADDRBOOKDataTable dt = new MailAddrBookDS.ADDRBOOKDataTable();
                    retVal = dt.NewADDRBOOKRow();
                    retVal.CODE = 4274;
                    retVal.RCVTYPE = 1;
                    retVal.RCVPARENT = "58";
                    retVal.CERTSERIAL = "11111111";

                    // Adding the row to dt attaches it to that table.
                    dt.Rows.Add(retVal);
                }
                else
                {
                    // Every other partNum requires the user to confirm with OK.
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        isOK = true;
                        retVal = form.Row;
                    }
                }
                }
            });

            if (isOK)
            {
                return ProcessMailTest(retVal);
            }
            return null;
        }

        /// <summary>
        /// Cancelling every toolbar-list dropdown stops that menu from opening; the designer also
        /// sets LockToolbars.
        /// </summary>
        private void ultraToolbarsManager1_BeforeToolbarListDropdown(object sender, BeforeToolbarListDropdownEventArgs e)
        {
            // Просматриваемый список панелей инструментов 
            // заблокирован
            e.Cancel = true;
        }

        /// <summary>
        /// Dispatches by tool key to the matching method on the control; keys that match no branch
        /// are ignored.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (e.Tool.Key == "add_rec")
            {
                ucAddrBook1.add_rec_Execute(e.Tool);
            }
            else if (e.Tool.Key == "edit_rec")
            {
                ucAddrBook1.edit_rec_Execute(e.Tool);
            }
            else if (e.Tool.Key == "del_rec")
            {
                ucAddrBook1.del_rec_Execute(e.Tool);
            }
            else if (e.Tool.Key == "filter_on")
            {
                ucAddrBook1.filter_on_Execute(e.Tool);
            }
            else if (e.Tool.Key == "filter_off")
            {
                ucAddrBook1.filter_off_Execute(e.Tool);
            }
        }

        // Включение/блокирование кнопок тулбара
        private void EnableToolBar(bool value, bool filterOn)
        {
            // filter_on and filter_off are shown in turn: filterOn true hides and disables
            // filter_on and shows filter_off. Every other tool takes value. Example: (true, false)
            // enables add, edit and delete, shows filter_on and hides filter_off. UpdateMenu can
            // later turn edit and delete back off.
            foreach (ToolBase tool in ultraToolbarsManager1.Tools)
            {
                if (tool.Key == "filter_on")
                {
                    tool.SharedProps.Enabled = tool.SharedProps.Visible = !filterOn;
                }
                else if (tool.Key == "filter_off")
                {
                    tool.SharedProps.Enabled = tool.SharedProps.Visible = filterOn;
                }
                else
                {
                    tool.SharedProps.Enabled = value;
                }
            }

            // Refreshes the control after its toolbar state has changed.
            ucAddrBook1.RefreshView();
        }

        private void FormSelAddr_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing without OK skips both saving the selection and CloseQuery.
            if (this.DialogResult != DialogResult.OK)
            {
                return;
            }

            // For LOCAL and ORGANIZATION books, the chosen CODE is stored under the key "rec-"
            // plus the type name, in config named after the control's type. Example: LOCAL with
            // CODE 12 stores "rec-LOCAL" = "12".
            if (ucAddrBook1.CurrRow != null)
            {
                if (ucAddrBook1.AddrType == MailAddrType.LOCAL ||
                    ucAddrBook1.AddrType == MailAddrType.ORGANIZATION)
                {
                    // Получим конкретную конфигурацию для формы
                    // Сейчас это не нужно, но в варианте с настройками локального ящика
                    // могут помочь
                    Dictionary<string, string> conf = UserConfig.GetConfig(ucAddrBook1.GetType().Name);
                    UserConfig.SetParam(conf, "rec-" + ucAddrBook1.AddrType.ToString(), ucAddrBook1.CurrRow.CODE.ToString());
                    UserConfig.SaveConfig(ucAddrBook1.GetType().Name, conf);
                }
            }

            // Runs on every OK close, whether or not a row was selected.
            ucAddrBook1.CloseQuery();
        }
    }
}

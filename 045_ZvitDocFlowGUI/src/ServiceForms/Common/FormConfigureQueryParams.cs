using System.Collections.Generic;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitDocFlowGUI.V2.HelperForms;

namespace EvreTix.ServiceForms.Common
{
    /// <summary>
    /// The settings of a register's filter panel: which of its optional editors are shown. It takes the panel's
    /// controller (AllControlsController), so it builds beside it in ZvitDocFlowGUI under the namespace its callers name.
    /// Yes when a choice changed.
    /// </summary>
    public class FormConfigureQueryParams : FormZBase
    {
        /// <summary>
        /// The editors the form offers, by condition name, with their captions (those of the panels' designers). An editor
        /// without an entry is always shown; one with an entry is shown by default only where its panel names it so.
        /// </summary>
        public static readonly Dictionary<string, string> FilterCaptions = new Dictionary<string, string>
        {
            { "CHARCODE", "Код" },
            { "CHECKGO", "Господарська одиниця" },
            { "CHECKRRO", "ПРРО" },
            { "CRTDATE", "Період створення" },
            { "DELAY_REGDATE", "Реєстрація прострочена" },
            { "DEPTS", "Філія" },
            { "DKPP", "Код ДКПП" },
            { "DOCDATE", "Дата документа" },
            { "DOCNUM", "Номер" },
            { "DOCSUM", "Сума" },
            { "DPADATE", "Дата та час реєстрації" },
            { "ECONOMUNID", "Господарська одиниця" },
            { "HBTAG_CODE", "Ярлик" },
            { "IUSER", "Автор" },
            { "LASTOPERDATE", "Остання операція" },
            { "NOTATION", "Примітка" },
            { "OSSKL", "Особа, яка склала документ" },
            { "PDEPT", "Філія" },
            { "PDVSTT", "Платник ПДВ" },
            { "PEDRPOU", "ЄДРПОУ" },
            { "PGROUP", "Група" },
            { "PINDTAXNUM", "ІПН" },
            { "PNAME", "Назва" },
            { "REGTIME", "Дата та час реєстрації" },
            { "RROFACTORYNUM", "РРО" },
            { "RROGRP", "Тип" },
            { "SDOCTYPE", "Тип" },
            { "SENDSTT", "Статус" },
            { "UKTZED", "Код УКТ ЗЕД" },
        };

        /// <summary>
        /// An editor the licence does not allow: the departments' filter needs the hardware key, as the panels'
        /// DisableEditorsAccordingToLicense say.
        /// </summary>
        public static bool IsFldDisabledForLic(string conditionName)
        {
            return conditionName == "DEPTS" && !Globals.MainWindow.HWKeyPresent;
        }

        private readonly AllControlsController _Controller;
        private readonly Dictionary<string, bool> _EnabledEditors;
        private readonly CheckedListBox _List = new CheckedListBox();
        private readonly List<string> _Names = new List<string>();

        public FormConfigureQueryParams(AllControlsController controller, Dictionary<string, bool> enabledEditors, List<string> excludeFromSettings)
        {
            _Controller = controller;
            _EnabledEditors = enabledEditors;

            Text = "Налаштування параметрів запиту";
            StartPosition = FormStartPosition.CenterParent;
            Width = 360;
            Height = 420;

            // The editors of the panel that the form offers: those with a caption, not excluded by the panel, and
            // allowed by the licence.
            foreach (Control ctrl in controller.NestedControls)
            {
                UCSettingsBase setting = ctrl as UCSettingsBase;
                string caption;
                if (setting == null || _Names.Contains(setting.ConditionName)
                    || !FilterCaptions.TryGetValue(setting.ConditionName, out caption)
                    || (excludeFromSettings != null && excludeFromSettings.Contains(setting.ConditionName))
                    || IsFldDisabledForLic(setting.ConditionName))
                    continue;
                bool enabled;
                _EnabledEditors.TryGetValue(setting.ConditionName, out enabled);
                _Names.Add(setting.ConditionName);
                _List.Items.Add(caption, enabled);
            }

            _List.Dock = DockStyle.Fill;
            _List.CheckOnClick = true;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.Yes, Dock = DockStyle.Right };
            Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(_List);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            FormClosing += FormConfigureQueryParams_FormClosing;
        }

        /// <summary>The checked editors become shown, the others hidden; nothing changed gives No.</summary>
        private void FormConfigureQueryParams_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.Yes)
                return;
            bool changed = false;
            for (int i = 0; i < _Names.Count; i++)
            {
                bool show = _List.GetItemChecked(i);
                bool was;
                if (!_EnabledEditors.TryGetValue(_Names[i], out was) || was != show)
                    changed = true;
                _EnabledEditors[_Names[i]] = show;
                foreach (Control ctrl in _Controller.NestedControls)
                    if (ctrl is UCSettingsBase && ((UCSettingsBase)ctrl).ConditionName == _Names[i])
                        ctrl.Visible = show;
            }
            if (!changed)
                DialogResult = DialogResult.No;
        }
    }
}

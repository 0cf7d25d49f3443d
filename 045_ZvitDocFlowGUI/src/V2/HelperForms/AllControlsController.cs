/*
 * Gathers filter conditions from a panel of editor controls, and saves and restores their values
 * and visibility under a per-organisation, per-user config key. Calls are expected in this order:
 * constructor, then Init to build the config key, then RestoreConfig. RestoreConfig binds each
 * editor, decides its visibility, subscribes to its view updates and only then sets
 * _RestoreCompleted; until that flag is set, OnExecute and view-update handling do nothing.
 * OnExecute raises ParamsAccepted only when every enabled editor validates. SaveConfig writes
 * values and "@VISIBLE" flags under the same key that RestoreConfig reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZvitInterface.RstCommon;
using ZvitData;
using EvreTix.ServiceForms.Common;
using ZvitClientInterface.Client;
using Infragistics.Win.UltraWinGrid;
using EvreTix;
using ZvitInterface;
using ZvitClientInterface;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    public class AllControlsController : IConditionsProvider
    {
        private IRstFilterView _UCAllControls;
        private long _IdOrg;
        private long _IdUser;
        private String _ConfigFileName;
        /// <summary>
        /// Keys are condition names and values say whether that editor is shown and used. The same
        /// dictionary object is handed to the view in the constructor and to the settings dialog in
        /// EditSettings. Editors with no entry are skipped when conditions are gathered or saved.
        /// </summary>
        private Dictionary<String, Boolean> _EnabledEditors = new Dictionary<String, Boolean>();
        private ConditionsCollection _Conditions = new ConditionsCollection();
        /// <summary>
        /// Set only at the end of RestoreConfig; it guards OnExecute and someViewUpdated against
        /// running before editors are bound.
        /// </summary>
        private bool _RestoreCompleted = false;

        /// <summary>
        /// Stops someViewUpdated from re-entering while UpdateView or a StorageChanging handler is
        /// running, for example if they trigger another ViewUpdatedEvent.
        /// </summary>
        private bool _ViewChangeProcessingLock = false;

        /// <summary>
        /// Подсистема влияющая на возвращаемый набор элементов управления для фильтрации
        /// </summary>
        public SubSystems SubSystem;
        /// <summary>
        /// Результирующий набор условий, собранных из видимых фильтров пользователя
        /// </summary>
        public ConditionsCollection Conditions { get { return _Conditions; } }
        /// <summary>
        /// Изменилось одно из условий и есть необходимость в перезагрузке локализованного словаря с учетом обновленных условий
        /// </summary>

        public event StorageChangingDelegate StorageChanging;

        /// <summary>
        /// Условия собраны без ошибок и приняты к выполнению
        /// </summary>
        public event ParamsAcceptHandler ParamsAccepted;

        /// <summary>
        /// Тип отчета. Устанавливается при создании объекта в конструкторе.
        /// </summary>
        public GalsaRixTypes RstType { get; set; }

        /// <summary>
        /// Создание объекта, используемого для обработки пользовательских фильтров, их валидации, и возвращения результирующего набора условий обратно в форму
        /// </summary>
        public AllControlsController(IRstFilterView ucAllControls, SubSystems subSystem)
        {
            _UCAllControls = ucAllControls;
            // The dictionary is still empty here; RestoreConfig fills it.
            _UCAllControls.SetEnabledEditors(_EnabledEditors);
            SubSystem = subSystem;
            // Init reads RstType when it builds the config key, so it must be set before Init.
            RstType = ucAllControls.RstType;
        }

        /// <summary>
        /// установить идентификаторы пользователя и организации
        /// </summary>
        public void Init(long idOrg, long idUser)
        {
            _IdOrg = idOrg;
            _IdUser = idUser;
            // For org 5 and user 7, StReports_Cust gives the type name plus "@5@7". Other
            // subsystems also insert "@<SubSystem>@<RstType>", so each report type keeps separate
            // settings.
            if (SubSystem == SubSystems.StReports_Cust)
                _ConfigFileName = this.GetType().Name + "@" + _IdOrg.ToString() + "@" + _IdUser.ToString();
            else
                _ConfigFileName = this.GetType().Name + "@" + SubSystem.ToString() + "@" + RstType.ToString() + "@" + _IdOrg.ToString() + "@" + _IdUser.ToString();
        }

        /// <summary>
        /// Получить  условия для запроса
        /// </summary>
        public void OnExecute()
        {
            if (!_RestoreCompleted)
                return;
            // Any validation failure stops here, so ParamsAccepted is not raised with a partial
            // condition set.
            if (!GatherAllConditions())
                return;
            if (ParamsAccepted != null)
                ParamsAccepted();
        }

        /// <summary>
        /// Собрать в коллекция все условия, введенные пользователем в контролах
        /// </summary>
        public bool GatherAllConditions()
        {
            // Cleared first so each call rebuilds the collection from scratch instead of appending
            // to the previous run.
            _Conditions.Clear();
            bool success = true;
            foreach (Control item in _UCAllControls.NestedControls)
            {
                UCSettingsBase setting = item as UCSettingsBase;
                // Only editors that are enabled in the dictionary and not in the view's
                // temporary-disabled list take part.
                if (setting != null && _EnabledEditors.ContainsKey(setting.ConditionName) &&
                    _EnabledEditors[setting.ConditionName] &&
                    !_UCAllControls.TemporaryDisabledControls.Contains(setting.ConditionName))
                {
                    // The running flag is passed in, so editors after the first failure are
                    // validated with false. The loop continues, so every eligible editor is still
                    // validated, but failed editors add no conditions and the method returns
                    // false.
                    if (!setting.ValidateUserInput(success))
                    {
                        success = false;
                        continue;
                    }
                    setting.AddOwnConditions();
                }
            }
            return success;
        }

        /// <summary>
        /// Сохранить введенные пользователем данные
        /// </summary>
        public void SaveConfig()
        {
            Dictionary<String, String> conf = new Dictionary<string, string>();
            foreach (Control item in _UCAllControls.NestedControls)
            {
                UCSettingsBase setting = item as UCSettingsBase;
                if (setting != null && _EnabledEditors.ContainsKey(setting.ConditionName) &&
                    _EnabledEditors[setting.ConditionName])
                {
                    // Values of an enabled editor are saved only if it validates; invalid input is
                    // dropped from the saved config.
                    if (setting.ValidateUserInput(false))
                        setting.SaveOwnPartOfConditions(conf);
                }
            }
            foreach (var element in _EnabledEditors)
            {
                // Stored as "NAME@VISIBLE" = "True" or "False" for every dictionary entry;
                // RestoreConfig reads these back before falling back to defaults.
                conf[element.Key + "@VISIBLE"] = element.Value.ToString();
            }
            UserConfig.SaveConfig(this._ConfigFileName, conf);
        }

        /// <summary>
        /// Восстановить сохраненную информацию
        /// </summary>
        public void RestoreConfig()
        {
            Dictionary<String, String> conf = UserConfig.GetConfig(_ConfigFileName);
            foreach (Control ctrl in _UCAllControls.NestedControls)
            {
                UCSettingsBase setting = ctrl as UCSettingsBase;
                if (setting != null)
                {
                    // Hidden before binding and never added to _EnabledEditors, so gathering and
                    // saving ignore SENDSTT in this subsystem.
                    if (SubSystem == SubSystems.RktElektronnaStatistychnaZvitnist &&
                        setting.ConditionName == "SENDSTT")
                    {
                        setting.Visible = false;
                        continue;
                    }

                    // Binding happens before the HBTAG_CODE check, so that editor is bound but
                    // then hidden and left out of the dictionary.
                    setting.ConditionsProvider = this;
                    setting.DataBind();

                    if (_UCAllControls.RstType == GalsaRixTypes.DeclarationsMonitoring &&
                        setting.ConditionName == "HBTAG_CODE")
                    {
                        setting.Visible = false;
                        continue;
                    }

                    string visible;
                    bool bvisible;
                    // A saved flag overrides the defaults and the license check below.
                    if (conf.TryGetValue(setting.ConditionName + "@VISIBLE", out visible))
                    {
                        bvisible = Convert.ToBoolean(visible);
                        setting.Visible = bvisible;
                        _EnabledEditors[setting.ConditionName] = bvisible;
                    }
                    else
                    {
                        // Default: visible if listed in EnabledByDefault, or if FilterCaptions has
                        // no caption for it. A visible result is then turned off when the license
                        // disables the field.
                        bvisible = Array.IndexOf(_UCAllControls.EnabledByDefault, setting.ConditionName) >= 0 ||
                            (!FormConfigureQueryParams.FilterCaptions.ContainsKey(setting.ConditionName));
                        if (bvisible)
                            bvisible = !FormConfigureQueryParams.IsFldDisabledForLic(setting.ConditionName);

                        _EnabledEditors[setting.ConditionName] = bvisible;
                        setting.Visible = bvisible;
                    }
                    setting.RestoreOwnPartOfConditions(conf);
                    // Removing before adding keeps a repeated RestoreConfig from subscribing the
                    // handler twice.
                    setting.ViewUpdatedEvent -= someViewUpdated;
                    setting.ViewUpdatedEvent += someViewUpdated;
                }
                else if (ctrl is ZvitColorLabel)
                {
                    (ctrl as ZvitColorLabel).Appearance.BackColor = Client.Globals.MainWindow.GetSubSysColor(SubSystem);
                }
            }
            // Must be set before the call below, otherwise someViewUpdated would return at once.
            _RestoreCompleted = true;

            _UCAllControls.DisableEditorsAccordingToLicense();

            // A null holder refreshes the view without raising StorageChanging.
            someViewUpdated(null);
        }

        private void someViewUpdated(IEditorControlHolder iec)
        {
            if (!_RestoreCompleted)
                return;
            if (_ViewChangeProcessingLock)
                return;
            try
            {
                _ViewChangeProcessingLock = true;
                _UCAllControls.UpdateView();
                // StorageChanging is raised only when a specific editor reported the change, and
                // it passes that editor's condition name.
                if (StorageChanging != null && iec != null)
                    StorageChanging(iec.ConditionName);
            }
            finally
            {
                // Released in finally so an exception in UpdateView does not leave view updates
                // blocked permanently.
                _ViewChangeProcessingLock = false;
            }


        }

        /// <summary>
        /// очистить накопленные пользовательские данные
        /// </summary>
        public void Clear()
        {
            foreach (Control item in _UCAllControls.NestedControls)
            {
                UCSettingsBase setting = item as UCSettingsBase;
                if (setting != null)
                {
                    setting.Clear();
                }
            }
            // Overwrites the saved config with an empty set, so the next RestoreConfig falls back
            // to default visibility.
            UserConfig.SaveConfig(this._ConfigFileName, new Dictionary<string, string>());

            Conditions.Clear();
        }

        /// <summary>
        /// Управление видимостью элементов управления на форме
        /// </summary>
        public void EditSettings()
        {
            using (FormConfigureQueryParams frm = new FormConfigureQueryParams(this, _EnabledEditors,
                _UCAllControls.ExcludeFromSettings))
            {
                // Only a Yes result refreshes the view and re-lays out the editors.
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                {
                    someViewUpdated(null);
                    foreach (Control ctrl in NestedControls)
                    {
                        ctrl.PerformLayout();
                    }
                }
            }
            // получим условия, но если есть ошибки - не беда
            GatherAllConditions();
            // Runs whatever the dialog result, and even when gathering failed; invalid editor
            // values are skipped inside SaveConfig.
            SaveConfig();
        }

        /// <summary>
        /// Набор вложенных элементов управления-фильтров
        /// </summary>
        public Control.ControlCollection NestedControls
        {
            get
            {
                return _UCAllControls.NestedControls;
            }
        }

        /// <summary>
        /// заморозить контрол
        /// </summary>
        public void FreezePanel()
        {
            _UCAllControls.FreezePanel();
        }

        /// <summary>
        /// разморозить контрол
        /// </summary>
        public void ResumePanel()
        {
            _UCAllControls.ResumePanel();
        }
    }
}

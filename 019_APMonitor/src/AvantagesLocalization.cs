/*
 * Replaces the built-in interface text of Infragistics grid filter dialogs, toolbar customization
 * dialogs and tab manager buttons with localized strings. Each block is a verbatim string of
 * key=value lines. It is cut into lines, each line is split at its first '=' into a resource name
 * and its text, and the pair is passed to the ResourceCustomizer of the matching Infragistics
 * assembly. Lines with no '=' are skipped. Nothing is returned, and the effect stays in those
 * static customizers.
 */
using System;
using Infragistics;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinEditors;

namespace  APMonitor {
  /// <summary>
  /// Holds only the static Localization method, so it is called without an instance.
  /// </summary>
  public class   AvantagesLocalization {
    /// <summary>
    /// Applies three blocks in turn: grid, toolbars, then the base Win assembly. Each block goes
    /// only to its own assembly's customizer, so a key placed in the wrong block changes nothing in
    /// the control it was meant for.
    /// </summary>
    public static void   Localization() {

              // One variable is reused for the three customizers and is reassigned before each
              // loop.
              Infragistics.Shared.ResourceCustomizer rc;

      // Grid filter texts. {0} marks where the grid puts a column name or a count, and '&' before
      // a letter marks the access key. FilterDialogCancelButtonText is listed twice, so it is set
      // twice, and the later call is the last one made.
      string locdataUltraWinGrid = @"
RowFilterDropDownBlanksItem=(Порожні)
RowFilterDialogBlanksItem=(Порожні)
RowFilterDropDownCustomItem=(Користувача)
RowFilterDropDownNonBlanksItem=(Не порожні)
RowFilterDropDownAllItem=(Всі)
FilterDialogAndRadioText=І умова
FilterDialogAddConditionButtonText=Додати умову
FilterDialogDeleteButtonText=Видалити умову
FilterDialogCancelButtonText=Відмінити
FilterDialogOkButtonText=ОК
FilterDialogOrRadioText=Або умова
RowFilterDialogTitlePrefix=Введення умови для поля:
RowFilterDialogOperatorHeaderCaption=Операція
RowFilterDialogOperandHeaderCaption=Операнд
RowFilterDropDownEquals=Дорівнює
RowFilterDropDownGreaterThan=Більше ніж
RowFilterDropDownGreaterThanOrEqualTo=Більше або дорівнює
RowFilterDropDownLessThan=Менше ніж
RowFilterDropDownLessThanOrEqualTo=Менше або дорівнює
RowFilterDropDownLike=Подібне
RowFilterDropDownMatch=Регулярний вираз
RowFilterDropDown_Operator_StartsWith=Починається
RowFilterDropDown_Operator_NotLike=Не подібне
RowFilterDropDownNotEquals=Не дорівнює
RowFilterDropDown_Operator_EndsWith=Закінчується
RowFilterDropDown_Operator_Contains=Містить
RowFilterDropDown_Operator_DoesNotContain=Не містить
RowFilterDropDown_Operator_DoesNotEndWith=Не закінчується
RowFilterDropDown_Operator_DoesNotMatch=Не регулярний вираз
RowFilterDropDown_Operator_DoesNotStartWith=Не починається
RowFilterDialogDBNullItem=Порожнє
FilterClearButtonToolTip_FilterCell=Зняти фільтр з {0}.
FilterClearButtonToolTip_RowSelector=Зняти всі умови.
FilterDialogAllComboItem=Всім
FilterDialogAnyComboItem=Будь-якій
FilterDialogTitle=Фільтр
FilterDialogApplyLabelText=Фільтр відповідає {0} з наступних умов:
FilterDialogCancelButtonText=&Відмінити
FilterDialogConditionAddButtonText=&Додати
FilterDialogConditionDeleteButtonText=&Видалити
            ";
      // Only strings set on the grid assembly's customizer affect grid dialogs.
      rc = Infragistics.Win.UltraWinGrid.Resources.Customizer;
      // Removing '\r' before splitting on '\n' means CRLF line endings in the source leave no
      // trailing '\r' in any value. Without it, every value would end in a carriage return.
      foreach (string s in locdataUltraWinGrid.Replace("\r", "").Split('\n')) {
        // Only the first '=' counts, so a value may hold more '=' signs. For example,
        // "RowFilterDropDownAllItem=(Всі)" gives p = 24, name = Substring(0, 24) =
        // "RowFilterDropDownAllItem" and text = Substring(25) = "(Всі)".
        int p = s.IndexOf("=");
        // This skips the empty line right after @" and the indentation-only line before the
        // closing quote, since neither contains '='.
        if (p >= 0)
          rc.SetCustomizedString(s.Substring(0, p), s.Substring(p + 1));
      } /* foreach */

      // Toolbar customization texts. The empty line inside the block has no '=' and is skipped.
      // Nothing is trimmed, so a trailing space after a value is kept in the text.
      string locdataToolbars = @"
Customize=Настроить
AddRemoveButtons=&Добавить или удалить закладку
CustomizeDlgRearrangeCommands_ResetToolbarTitle=&Сбросить настройки
CustomizeDialog_Toolbars=Закладки
CustomizeDialog_Commands=Команды
CustomizeDialog_Options=Параметры
CustomizeDlgAddCommand_Categories=Категории
CustomizeDialog_PersonalizedMenusAndToolbars=Персональные настройки меню
CustomizeDialog_AlwaysShowFullMenus=Всегда показывать полное меню
CustomizeDialog_Other=Другие
CustomizeDialog_LargeIconsOnMenus=Крупные значки в меню
CustomizeConfirmResetUsageDataTitle=Сбросить используемые настройки
ResetToolbar=&Сбросить настройки
CustomizeDialog_LargeIconsOnToolbars=Крупные значки закладок
CustomizeDialog_ToolbarsList=Закладки:
CustomizeDialog_CategoriesMidAmp=Категории:
CustomizeDialog_CommandsEndAmp=Команды:
CustomizeDlgAddCommand_Commands=Команды
CustomizeDialog_CloseNoAmp=Закрыть
CustomizeDialog_CustomizeMain=Настройки
CustomizeDialog_New=Новая
CustomizeDialog_RenameAmp=Переименовать
CustomizeDialog_Delete=Удалить
CustomizeDialog_ResetAmp=Сброс
CustomizeDialog_KeyboardBeginAmp=Настроить клавиатуру
CustomizeKeyboardTitle=Настройка клавиатуры
CustomizeDlgKbdSpecCmd=Выберите команду
CustomizeDlgKbdSpecShrtcut=Выберите сокращение
CustomizeDialog_Description=Описание
CustomizeDlgKbdDesc=Описание
CustomizeDlgKbdCmd=Команды:
CustomizeDlgKbdCat=Категории:
CustomizeDlgKbdAssign=Назначить
CustomizeDlgKbdRemove=Удалить
CustomizeDlgKbdResetAll=Сбросить Все
CustomizeLoadSaveCloseButton=Закрыть
CustomizeCategoryAllCommands=Все команды
CustomizeCategoryUnassigned=Неназначенные
CustomizeDialog_RearrangeCommands=Перестроить команды
CustomizeDialog_ModifySelection=Изменить выбранное
CustomizeDialog_ResetMyUsageData=Сбросить настройки
CustomizeDialog_MenuAnimations=Меню анимации
CustomizeDialog_ShowFullMenusAfterAShortDelay=Показывать полное меню с задержкой
CustomizeDialog_ListFontNamesInTheirFont=Список названиев шрифтов в их шрифтах
CustomizeDialog_ShowScreenTipsOnToolbars=Показывать на панели инструментов подсказки экрана
CustomizeDialog_ShowShortcutKeysInScreenTips=Показывать горячии клавиши в подсказках экрана
CustomizeDialog_FloatingToolbarFadeDelay=Прятать панель инструментов с задержкой
CustomizeDialog_Milliseconds=миллисекунд
CustomizeDlgRearrangeCommands_Title=Перестроить команды
CustomizeDlgRearrangeCommands_Choose=Выберите меню или панель инструментов для изменения
CustomizeDlgRearrangeCommands_MenuBar=Меню
CustomizeDlgRearrangeCommands_Toolbar=Панель
CustomizeDlgRearrangeCommands_Commands=Команды:
CustomizeDlgRearrangeCommands_Add=Добавить
CustomizeDlgRearrangeCommands_Delete=Удалить
CustomizeDlgRearrangeCommands_MoveUp=Переместить вверх
CustomizeDlgRearrangeCommands_MoveDown=Переместить вниз
CustomizeDlgRearrangeCommands_ModifySelection=Изменить
CustomizeDlgRearrangeCommands_Reset=Сбросить
CustomizeDlgRearrangeCommands_Close=Закрыть
CustomizeDlgReset=&Сбросить
CustomizeDlgEditButtonImage=&Редактировать изображение кнопки
CustomizeDlgDelete=&Удалить
CustomizeDlgName=&Название
CustomizeDlgCopyButtonImage=&Копировать изображение кнопки
CustomizeDlgPasteButtonImage=&Вставить изображение кнопки
CustomizeDlgResetButtonImage=Сбр&осить изображение кнопки
CustomizeDlgDefStyle=&Стиль по умолчанию
CustomizeDlgTextOnAlways=&Только текст (Всегда)
CustomizeDlgTextOnlyInMenus=Только &текст (в Меню)
CustomizeDlgImageAndText=Изображение &и текст
CustomizeDlgBeginGrp=Начать &группу
CustomizeDlgRecentlyUsed=Ч&асто используемые
CustomizeNewToolbarTitle=Новая Панель Инструментов
CustomDlgNewToolBarTBName=Название
CustomDlgNewToolBarLocation=Размещение
LockToolbars=Закрепить панели инструментов
QuickCustomizeToolTipXP=Опции
CustomDlgNewToolBarUTB=Панель инструментов
CustomizeLocationDockedTop=Прикрепить вверху 
CustomizeLocationDockedBottom=Прикрепить внизу
CustomizeLocationDockedLeft=Прикрепить слева
CustomizeLocationDockedRight=Прикрепить справа
CustomizeLocationFloating=Плавающая

CustomizeMenuAnimationNone=Стандартное
CustomizeMenuAnimationRandom=Случайным образом
CustomizeMenuAnimationSlide=Всплывающее
CustomizeMenuAnimationUnfold=Открывающееся
//CustomizeMenuAnimationFade=

CustomDlgNewToolBarTBOK=Применить
CustomDlgNewToolBarCancel=Отмена
CustomizeDlgAddCommand_Title=Добавить Команду
CustomizeDlgAddCommand_Choose=Выберите команду для добавления и нажмите Применить
CustomizeDlgAddCommand_Cancel=Отмена
CustomizeDlgAddCommand_OK=Применить
            ";
      // The same parse loop now feeds the toolbar assembly's customizer.
      rc = Infragistics.Win.UltraWinToolbars.Resources.Customizer;
      foreach (string s in locdataToolbars.Replace("\r", "").Split('\n')) {
        int p = s.IndexOf("=");
        if (p >= 0)
          rc.SetCustomizedString(s.Substring(0, p), s.Substring(p + 1));
      } /* foreach */

              // Tab manager button texts belong to the base Infragistics.Win assembly, not to
              // UltraWinTabs.
              string locdataUltraWin = @"
TabManagerScrollNext=Наступна
TabManagerCloseButton=Закрити
TabManagerScrollPrevious=Попередня
            ";
      // This is the shared Win customizer, used by controls built on the base assembly.
      rc = Infragistics.Win.Resources.Customizer;
      foreach (string s in locdataUltraWin.Replace("\r", "").Split('\n')) {
        int p = s.IndexOf("=");
        if (p >= 0)
          rc.SetCustomizedString(s.Substring(0, p), s.Substring(p + 1));
      } /* foreach */


    }
  }
}

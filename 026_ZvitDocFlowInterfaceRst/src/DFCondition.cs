using System;

namespace ZvitDocFlowInterface.Rst
{
    [Serializable]
    public class DFCondition
    {
        public string Caption { get; set; }
        public string CondParamExp;             // программное имя параметра фильтра
        public DFCondFieldType CondParamType;   // тип параметра фильтра

        public object ValueLB;                  // значение слева в строке выполнения фильтра (либо значение реквизита, если это виджет поиска по справочнику)
        public object ValueRB;                  // значение справа в строке выполнения фильтра (либо значение реквизита, если это виджет поиска по справочнику)

        public object ValueLB2;                 // возможно ссылка на объект, который фигурирует в фильтре (например объект - котрагнет, если фильтр построен по его реквизиту)
        public object ValueRB2;
        public object ConcreteValue;            // значение, которое возвращает сам виджет

        public DFConditionOperation Operation;  // операция фильтра
        public bool IsRangeClosed;

        public bool IsEnabled;

        public bool CanBeAccepted;              // true для ОБЯЗАТЕЛЬНЫХ параметров

        public string BindedDictionaryName;     // наименование справочника, который загружается во вторичную грид-таблицу "под основным" (при её наличии, например там Квартал-Месяц-Неделя)

        public bool ListItem;                   // для параметров, которые представляют собой списки, указывает на введённый элиемнт списка
        public int? SwitchItem;                 // для переключалок (список взаимоисключающих параметров), указывает, включен ли параметр

        public DateTime PerDate;                // для отчётного периода дата отчётного периода

        public bool UseMultiSelect;
        public void Clear()
        {
            ValueLB = null;
            ValueLB2 = null;
            ValueRB = null;
            ValueRB2 = null;
            ConcreteValue = null;
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.Windows.Forms;

using ZvitShared;
using ZvitData;
using ZvitClientInterface;
using ZvitInterface;

using GrpID_TmplID_Pair = System.Collections.Generic.KeyValuePair<int, short>;
using GridCol = System.Windows.Forms.DataGridViewColumn;

namespace EvreTix.Adm.UserAcc
{
    /// <summary>Параметры формы</summary>
    internal class RDTmplProps
    {
        /// <summary>Вид документа</summary>
        public short SDocType { get; set; }
        /// <summary>Код группы</summary>
        public string GrpCode { get; set; }
        /// <summary>Тип формы</summary>
        public RDFormKind RestrictedFormKind { get; set; }
        /// <summary>Вид запрета</summary>
        public RDRestrictionKind RestrictionKind { get; set; }
        /// <summary>Количество форм одного типа обнаруженных в шаблонах, которым только что присвоен
        /// запрет</summary>
        /// <remarks>Задействуется, если из всех шаблонов с одним типом формы нужно запретить хотя бы один.
        /// После обработки переменная должна быть обнулена. В регулярном состоянии (tmp==0), всегда запрещаются
        /// все найденные в шаблоне формы, ассоциированные с данным видом документа.</remarks>
        public int FormCnt { get; set; }
    }

    /// <summary>Словарь запрещенных шаблонов</summary>
    /// <remarks>Содержимое используется в двух (взаимоисключающих) режимах:<ul>
    /// <li>Перечисление шаблонов, которым должен запрещен данный шаблон заголовка - после
    /// редактирования шаблона заголовка, для переопределения запретов пришлых шаблонов;</li>
    /// <li>Перечисление новых/измененных шаблонов, чтобы перенести запреты от одного шаблона заголовка ко всем остальным.</li></ul></remarks>
    internal class BannedTemplatesSet : Dictionary<RDRestrictedItemKey, RDTmplProps>
    {
        /// <summary>Поиск элемента по ключу</summary>
        /// <param name="grpCode">Код группы клиентов</param>
        /// <param name="formKind">Вид формы</param>
        /// <param name="sDoc">Вид документа (декл., св.запись, запрос)</param>
        /// <returns>Найденый или null</returns>
        public RDTmplProps GetTmplProps(string grpCode, RDFormKind formKind, short sDoc)
        {
            // TryGetValue leaves ret null on a miss, so callers get null instead of a
            // KeyNotFoundException.
            RDTmplProps ret;
            TryGetValue(new RDRestrictedItemKey(grpCode, formKind, sDoc), out ret);
            return ret;
        }

        /// <summary>Добавление нового элемента в словарь</summary>
        public void AddTmplProps(RDTmplProps tmplProps)
        {
            // Rejects a missing group before building the key, so every stored key has a non-null
            // group code.
            if (tmplProps.GrpCode == null)
                throw new InvalidOperationException("RDTmplProps GrpCode property is not set");
            // Dictionary.Add throws ArgumentException when an entry for the same group, form kind
            // and document kind already exists; the set never replaces an entry silently.
            Add(new RDRestrictedItemKey(tmplProps.GrpCode, tmplProps.RestrictedFormKind, tmplProps.SDocType),
                tmplProps);
        }
    }

    /// <summary>Ключ словаря <c>BannedTemplatesSet</c></summary>
    internal class RDRestrictedItemKey
    {
        /// <summary>Клиентская группа</summary>
        public string GrpCode;
        /// <summary>Тип формы, к которой применяется запрет</summary>
        public RDFormKind TmplKind;
        /// <summary>Вид документа (декл., св.запись, запрос)</summary>
        public short SDoc;
        /// <summary>
        /// Fields stay public and mutable; changing one after the key is stored in the dictionary
        /// leaves the entry unreachable by lookup.
        /// </summary>
        public RDRestrictedItemKey(string grpCode, RDFormKind formKind, short sDoc)
        {
            GrpCode = grpCode; TmplKind = formKind; SDoc = sDoc;
        }
        public override bool Equals(object obj)
        {
            var comp = obj as RDRestrictedItemKey;
            // Group codes compare ordinally, so case or culture differences make distinct keys;
            // two null group codes compare equal.
            return comp != null && string.CompareOrdinal(this.GrpCode, comp.GrpCode) == 0 &&
                this.TmplKind == comp.TmplKind && this.SDoc == comp.SDoc;
        }

        /// <summary>
        /// Hash matches Equals: ordinal string equality implies equal string hashes, so equal keys
        /// always hash alike. A null GrpCode drops the string part, so keys differing only in a
        /// null versus non-null group still hash differently and compare unequal.
        /// </summary>
        public override int GetHashCode()
        {
            if (GrpCode == null)
                return (int)TmplKind ^ SDoc;
            else
                return GrpCode.GetHashCode() ^ (int)TmplKind ^ SDoc;
        }
    }
}

/*
 * Part of a remotable document manager that declares a per-instance dictionary of status
 * descriptions keyed by integer code and a fixed limit of 1000 items.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using ZvitDocFlowInterface;
using ZvitServerData;
using ZvitInterface.RTFDoc;
using ZvitDocFlowInterface.Rst;

namespace ZvitDocFlowServer.Rst
{
    partial class DFDocsMgr : MarshalByRefObject, IDFDocs
    {
        #region Кэширование информации о типах сообщений
        /// <summary>
        /// It has no initializer, so it stays null until some method assigns it.
        /// </summary>
        private Dictionary<int, RDStatusDescr> _StatusNames;
        #endregion

        #region Константы, используемые при массовой передаче документов с произвольными реквизитами в выражениях
        /// <summary>
        /// Being const, the value is fixed at compile time and cannot be changed per instance.
        /// </summary>
        private const int IN_ITEMS_MAX = 1000;
        #endregion
    }
}

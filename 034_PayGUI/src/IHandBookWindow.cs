/*
 * Contract for a reference-book window: it is initialised from a parameter dictionary, returns one
 * or more selected records or the current row, and reports whether data is empty or changed.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PayGUI
{
    public delegate void HideSelectBtnHandler(bool isHide);
    interface IHandBookWindow
    {
        void InitHandBook(Dictionary<string, object> dictParam);

        Dictionary<string, object> GetSprRecord();

        List<Dictionary<string, object>> GetSprRecords();

        /// <summary>
        /// Set-only, so the host can attach a callback but cannot read it through this interface.
        /// </summary>
        EventHandler SelectEvent { set; }

        HideSelectBtnHandler HideSelectEvent { set; }

        string lblDictName { get; }

        bool isEmptyDict { get; }

        bool isChanged { get; }

        DataRow GetCurrentRow();
    }
}

/*
 * Contract for a VAT document view exposing its form, period and card code, which can reopen or
 * save.
 */
using System;

namespace EvreTix.Nakl.FiscalAcc
{
    internal interface IVATDocView
    {
        bool IsVATDoc { get; }
        long FormCode { get; }
        ZvitInterface.EPeriodType PerType { get; }
        DateTime PerDate { get; }
        long CardCode { get; }
        void ReopenDoc(ZvitInterface.EPeriodType perType, DateTime perDate);
        void SaveCurDoc(bool askBeforeSave);
    }
}

using System;
using System.Drawing;

namespace PayPublishedObjects.Import
{
    partial class ImportBzUtils : IDisposable
    {
        /// <summary>
        /// The numbers of the tables of config/ImportBZ.xml (its &lt;table num="..."&gt;) that DoImport
        /// carries over, besides 10 (the organisation, CreateORG) and 361 (the records' taxes, which
        /// ImportCalcVO imports itself).
        /// </summary>
        private const string TVo = "20", TVoParams = "21", TPersons = "30", TPhysAccounts = "31", TPhysAddr = "32",
            TLicSenior = "40", TLicPilgi = "41", TLicChargeDeduct = "42", TLicPriceFond = "43", TLicHistory = "44",
            TPostings = "50", TTabs = "60", TTabsNoBoards = "61", TCalcVO = "360", TStorno = "362", TCalcFund = "370",
            TCalcRest = "380", TIndFix = "390";

        /// <summary>
        /// Records the new code of an old kind of pay: the new row's NUM and METHOD, and the code of
        /// the common (firm -1) kind of pay with that NUM (0 when there is none), which the parameters'
        /// import copies from.
        /// </summary>
        private void AddToVODict(int voCode, long oldEdrpou, int newCode, long newEdrpou)
        {
            string tab = xTable.nameOut;
            long num = ToLong(GetFieldValue("NUM", FCode, newCode, tab));
            long method = ToLong(GetFieldValue("METHOD", FCode, newCode, tab));
            long cdGroup = ToLong(GetFieldValue("CD_GROUP", FCode, newCode, tab));
            object charCode = GetFieldValue("CHARCODE", FCode, newCode, tab);
            long baseCode = ToLong(GetFieldValue(FCode, FFirm, -1, "NUM", num, tab));

            dictZrpVO[voCode] = new VoMap(oldEdrpou, newCode, newEdrpou, baseCode, num, method, cdGroup,
                charCode is string ? (string)charCode : "");
        }

        private static long ToLong(object value)
        {
            return value == null || value == DBNull.Value || value is bool ? 0 : Convert.ToInt64(value);
        }

        /// <summary>
        /// Carries one organisation of the old database (oldFirm) over to the new firm (newFirm): the
        /// kinds of pay first (the code map the rest reads), then the persons and their accounts,
        /// the time sheets and the calculation. Clearing ImportProcess stops it between the steps.
        /// </summary>
        private void DoImport(string namefirm, string edrpoufirm, int oldFirm, int newFirm)
        {
            protocol.AppendText("Імпорт підприємства " + namefirm + " (" + edrpoufirm + ")\n", Color.Blue);
            dictZrpVO.Clear();
            dictZrpCalcVO.Clear();
            dictPerson.Clear();

            Action[] steps =
            {
                () => ImportVO(TVo, oldFirm, newFirm),
                () => ImportParams(TVoParams),
                () => DeleteAllPersons(TPersons, newFirm),
                () => ImportPhysPersons(TPersons, oldFirm, newFirm),
                () => ImportPhysAccounts(TPhysAccounts, newFirm),
                () => ImportPhysAddr(TPhysAddr, oldFirm, newFirm),
                () => ImportLicSeniorAndPilgi(TLicSenior, oldFirm, newFirm, false),
                () => ImportLicSeniorAndPilgi(TLicPilgi, oldFirm, newFirm, true),
                () => ImportLicChargeAndDeducate(TLicChargeDeduct, oldFirm, newFirm),
                () => ImportLicPriceAndFond(TLicPriceFond, oldFirm, newFirm),
                () => ImportLicHistory(TLicHistory, oldFirm, newFirm),
                () => ImportPostings(TPostings, oldFirm, newFirm),
                () => ImportTabs(TTabs, oldFirm, newFirm),
                () => ImportTabsNoBoards(TTabsNoBoards, oldFirm, newFirm),
                () => ImportCalcVO(TCalcVO, oldFirm, newFirm),
                () => ImportStorno(TStorno, oldFirm),
                () => ImportCalcFund(TCalcFund, oldFirm, newFirm),
                () => ImportCalcRest(TCalcRest, oldFirm, newFirm),
                () => ImportIndFix(TIndFix, oldFirm, newFirm),
            };

            foreach (Action step in steps)
            {
                if (!ImportProcess)
                    break;
                try
                {
                    step();
                }
                catch (Exception e)
                {
                    ErrorInfo(e);
                }
            }

            protocol.AppendText("Імпорт підприємства " + namefirm + " закінчено\n", Color.Blue);
        }
    }
}

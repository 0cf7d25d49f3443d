using System;
using System.Data;
using static PayData.Graphic;
using PayInterface;
using ZvitClientInterface.Client;
using MELVILIA.Config;

namespace PayGUI.PayTools.Graphics
{
    /// <summary>
    /// Helper that calls the payroll graphics service for the current firm and proposes unique
    /// names and numbers from a loaded GRAPHICDataTable.
    /// </summary>
    public class GraphicEdit
    {
        /// <summary>
        /// Perevirka rebochogo graphika na vikoristannya v raschetakh 
        /// </summary>
        /// <param name="code">kod graphika</param>
        /// <param name="dt_rp">data rozrahunku</param>            
        public bool CheckGraphicCalc(int code, DateTime dt_rp)
        {
            // The service is looked up again on each call; none is kept in this class.
            return (((IPayGraphics)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayGraphics))).ChkGraphicCalc(Globals.CurrentFirm, code, dt_rp));
        }

        /// <summary>
        /// Poluchenie personala yakii vikoristovuut dannyi graphik
        /// </summary>
        /// <param name="code">kod graphika</param>
        /// <returns>tablicya personala </returns>            
        public DataTable GetPersonWhoUseGraphic(int code)
        {
            return (((IPayGraphics)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayGraphics))).GetPersonWhoUseGraphic(Globals.CurrentFirm, code));
        }

        /// <summary>
        /// Funkciya formyruet imya novogo rabochego graphika
        /// </summary>
        /// <param name="table">tablica grafikow</param>
        public string MakeAddName(GRAPHICDataTable table)
        {
            string res = String.Empty;
            int i = 1;
            bool conf;
            do
            {
                conf = false;
                // Numbering starts at 1 and rises until no counted row has the same name, e.g.
                // names 1 and 2 taken gives "Найменування графіка 3". The comparison is exact and
                // case-sensitive.
                res = "Найменування графіка " + i.ToString();
                foreach (GRAPHICRow row in table.Rows)
                {
                    // Rows with ISCHANGE 3 are skipped, so a name held only by such a row counts
                    // as free and can be proposed again.
                    if ((row.NAME == res) && row.ISCHANGE != 3)
                    {
                        conf = true;
                        break;
                    }
                }
                i++;
            }
            while (conf == true);
            return res;
        }



        /// <summary>
        /// Funkciya formyruet imya novogo rabochego kopii
        /// </summary>
        public string MakeCopyName(GRAPHICDataTable table, string pCalcName)
        {
            string res = string.Empty;
            int i = 0;
            bool conf;

            do
            {
                conf = false;
                // The first try carries no number; later tries add ~1, ~2 and so on, e.g.
                // "{Копія~1} " + pCalcName.
                if (i == 0)
                {
                    res = "{Копія} " + pCalcName;
                }
                else
                {
                    res = "{Копія~" + i.ToString() + "} " + pCalcName;
                }

                foreach (GRAPHICRow row in table.Rows)
                {
                    if ((row.NAME == res) && row.ISCHANGE != 3)
                    {
                        conf = true;
                        break;
                    }
                }
                i++;
            }
            while (conf == true);

            return res;
        }


        /// <summary>
        /// Poluchenie koda dlya dobavlenia elementa v tablicy 
        /// </summary>
        /// <param name="table">tablica s kodami</param>
        /// <param name="num">0-znachenie kodu, 1-poryadkoviy nomer kod, 2-nomer graphika</param>
        public int GetCode(GRAPHICDataTable table, Int16 num)
        {
            // A new schedule's number follows the standard schedules' 1-6 (read-only in SetDetail).
            int result = num == 2 ? 6 : 0;
            foreach (GRAPHICRow row in table.Rows)
            {
                if (num == 0)
                {
                    if (result < row.CODE)
                    {
                        result = row.CODE;
                    }
                }
                else if (num == 1)
                {
                    if (result < row.SORTCODE)
                    {
                        result = row.SORTCODE;
                    }
                }
                else if (num == 2)
                {
                    if (result < row.NUM)
                    {
                        result = row.NUM;
                    }
                }
            }
            // Gives the largest value in the chosen column plus one, e.g. codes 4, 9, 7 give 10.
            // An empty table gives 1 (7 for num 2), a num other than 0, 1 or 2 gives 1. Unlike the name methods,
            // rows with ISCHANGE 3 are counted here too.
            result++;
            return result;
        }
    }
}

using System;
using System.Collections.Generic;
using MELVILIA.Config;
using PayInterface;
using PayInterface.Envr;
using ZvitClientInterface.Client;

namespace PayGUI.PayEnv
{
    /// <summary>
    /// The taxes a calculation record bore (the server's ZRPCALCTAX by IPayUni.GetTax), summed by the firm's kinds of pay
    /// for the single social contribution (EVN), the personal income tax (NDFL) and the military levy (VZB). The windows
    /// build one for the month they read (period) in their scheme's mode; a record's taxes are its own, whatever both.
    /// </summary>
    public class EnvCalcTax
    {
        private readonly int cdvoEsv;
        private readonly int cdvoPdfo;
        private readonly int cdvoVzb;

        public EnvCalcTax(DateTime period, int mode)
        {
            IPayEnvr payenvr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
            VoList vos = payenvr.GetEnvr(Globals.CurrentFirm)._Vo;
            cdvoEsv = CodeOf(vos, VO_NUM.EVN);
            cdvoPdfo = CodeOf(vos, VO_NUM.NDFL);
            cdvoVzb = CodeOf(vos, VO_NUM.VZB);
        }

        private static int CodeOf(VoList vos, VO_NUM num)
        {
            VoItem vo = vos.GetVoByNum((int)num);
            return vo == null ? 0 : vo.Code;
        }

        /// <summary>
        /// The record's contribution, income tax and military levy; a tax it did not bear is 0.
        /// </summary>
        public void GetSumTax(long code, out double esv, out double pdfo, out double vzb)
        {
            IPayUni uni = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;
            Dictionary<long, double> taxes = uni.GetTax(code);
            esv = Sum(taxes, cdvoEsv);
            pdfo = Sum(taxes, cdvoPdfo);
            vzb = Sum(taxes, cdvoVzb);
        }

        private static double Sum(Dictionary<long, double> taxes, int cdvo)
        {
            double sum;
            return cdvo != 0 && taxes.TryGetValue(cdvo, out sum) ? sum : 0;
        }
    }
}

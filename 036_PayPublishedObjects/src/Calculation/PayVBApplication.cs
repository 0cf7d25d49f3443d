using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Text;

using PayData;
using static PayData.Vos;
using static PayData.Calculate;

using ZvData;
using PayInterface;

using PayPublishedObjects.Server;

using ZvitServerData;
using PayInterface.Envr;

using ZvitData;

using PayServerData;

using MELVILIA.Config;

namespace PayPublishedObjects.Calculation
{
	/// <summary>
	/// Klass PayVBApplication prednaznachen dla raboti s novoj biblioteko
	/// VB6 VB_Pay.dll.
	/// </summary>
	public class PayVBApplication : MarshalByRefObject, IPayVBApplication
	{
		/// <summary>
		/// Dobavlenie zapisi v tablicu ZRPCALCVO
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="voType">Tip vyplaty ili udergzhaniia</param>
		///<param name="dtRp">Period raboty pofizicheskogo lica.</param>
		///<param name="dtUp">Mesiac viplati rozrahunky</param>
		///<param name="cdvo">Kod vyplaty ili udergzhaniia v klassifikatore
		/// ZRPVO.</param>
		///<param name="days">Kolichestvo otrabotannyh dnej.</param>
		///<param name="hours">Kolichestvo otrabotannyh chasov.</param>
		///<param name="rpercent">Procent vypolneniia normy.</param>
		///<param name="rsum">Summa.</param>
		///<param name="hand">Pole vvedeno vruchnuju ili net.</param>
		///<param name="explan">Poiasnenie.</param>
		///<param name="sumcalc">Summa do vvoda v etom okne.</param>
		///<param name="privilage">Summa viplat kotorye uchitivajutsia do
		///OREPu ili udergzhaniiam.</param>
		///<param name="rsumprivilage">Summa posle OREPu s uchotom
		///pravitelstvennouj srediej zarplaty</param>
		///<param name="rsum1">Summa kak piatidesiataja stroka v powerbilder
		///</param>
		///<param name="rsum2">Summa kak shestidesiataja stroka v
		///powerbilder</param>
		///<param name="isstorno">Priznak kotoryj pokazyvajet chto eto
		///storniruemaja zapis.</param>
		///<param name="idpost">Identifikator stroki vernogo tabelia.</param>
		///<param name="board">Identifikator kak strokij tabelia tak i
		///virukovki za mesys.</param>
		///<param name="plandays">Planovoe kolichestvo otrabotannyh dnej</param>
		///<param name="planhours">Planovoe kolichestvo otrabotannyh chasov.
		///</param>
		///<param name="planrevenue">Planovaja virucika</param>
		///<param name="associated">Identifikator grupy zapisej.</param>
		///<param name="tmpdays">Kolichestvo dnej otrabotannyh v uslovijah SES
		///</param>
		///<param name="tmphours">Ktlichestvo chasov otrabotannyh v usloviah
		///SES</param>
		///<param name="dtBeg">Data nachalo deistvija nadbavki, nadbavka v
		///intervale</param>
		///<param name="dtEnd">Data konca deistvija nadbavki</param>
		///<param name="intt">Flag raschetnoj informacii.</param>
		///<param name="dtPay">Planovaja data vypolnenija vyplaty.</param>
		///<param name="cdmethod">Kod metodu rozrahunky.</param>
		///<param name="codegroup">Identifikator grupy viplat.</param>
		///<param name="nummedcertif">Nomer medichnogo sertigikata.</param>
		///<returns></returns>
		public long InsertVo(long code, long person, int voType,
			DateTime dtRp, DateTime dtUp, int cdvo, int days,
			double hours, double rpercent, double rsum, bool hand,
			string explan, double sumcalc, int privilage, double rsumprivilage,
			double rsum1, double rsum2, int isstorno, int idpost, int board,
			int plandays, double planhours, double planrevenue,
			int associated, int tmpdays, double tmphours,
			DateTime dtBeg, DateTime dtEnd, DateTime dtBegnext, DateTime dtEndnext,
			int intt, DateTime dtPay, int cdmethod, long codegroup,
			string nummedcertif, DateTime dt_storno)
		{
			if (dtRp == DateTime.MinValue || dtUp == DateTime.MinValue)
				return -1;
			long retVal = 0;

            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"INSERT INTO ZRPCALCVO (IDPERS, VO_TYPE, DT_RP, DT_UP, CDVO, DT_BEG, DT_END, DAYS, HOURS, RPERCENT,
                            RSUM, HAND, EXPLAN, RSUMCALC, PRIVILAGE, RSUMPRIVILAGE, RSUM1, RSUM2, STORNOREC, 
                            CODEPOSTVO, CODEGROUP, BOARD, PLANDAYS, PLANHOURS, PLANREVENUE, ASSOCIATED, TMPDAYS, TMPHOURS, 
                            NUMMEDCERTIF, DT_BEGNEXT, DT_ENDNEXT, INTT, DT_PAY, CDMETHOD, dt_storno)
                      VALUES (:IDPERS, :VO_TYPE, :DT_RP, :DT_UP, :CDVO, :DT_BEG, :DT_END, :DAYS, :HOURS, :RPERCENT, :RSUM, 
                            :HAND, :EXPLAN, :RSUMCALC, :PRIVILAGE, :RSUMPRIVILAGE, :RSUM1, :RSUM2, :STORNOREC, 
                            :CODEPOSTVO, :CODEGROUP, :BOARD, :PLANDAYS, :PLANHOURS, :PLANREVENUE, :ASSOCIATED, :TMPDAYS, :TMPHOURS, 
                            :NUMMEDCERTIF, :DT_BEGNEXT, :DT_ENDNEXT, :INTT, :DT_PAY, :CDMETHOD, :dt_storno) returning CODE";
					if (ZvData.DB.Instance.DbKind == RDBMS.Oracle)
						cmd.CommandText += " into :CODE";
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dtRp;
					DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = dtUp;
					DB.AddParam(cmd, "CDVO", DbType.Int64).Value = cdvo;
					DB.AddParam(cmd, "DAYS", DbType.Int32).Value = days;
					DB.AddParam(cmd, "HOURS", DbType.Double).Value = hours;
					DB.AddParam(cmd, "PLANDAYS", DbType.Int32).Value = plandays;
					DB.AddParam(cmd, "PLANHOURS", DbType.Double).Value = planhours;
					DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
					DB.AddParam(cmd, "RPERCENT", DbType.Double).Value = rpercent;
					DB.AddParam(cmd, "RSUMCALC", DbType.Double).Value = sumcalc;
					DB.AddParam(cmd, "HAND", DbType.Int16).Value = hand ? 1 : 0;
					DB.AddParam(cmd, "VO_TYPE", DbType.Int32).Value = voType;
					DB.AddParam(cmd, "EXPLAN", DbType.String).Value = explan;
					DB.AddParam(cmd, "RSUM1", DbType.Double).Value = rsum1;
					DB.AddParam(cmd, "RSUM2", DbType.Double).Value = rsum2;
					DB.AddParam(cmd, "PRIVILAGE", DbType.Int32).Value = privilage;
					DB.AddParam(cmd, "RSUMPRIVILAGE", DbType.Double).Value = rsumprivilage;
					DB.AddParam(cmd, "STORNOREC", DbType.Int64).Value = isstorno;
					DB.AddParam(cmd, "CODEPOSTVO", DbType.Int32).Value = idpost;
					DB.AddParam(cmd, "CODEGROUP", DbType.Int64).Value = codegroup;
					DB.AddParam(cmd, "BOARD", DbType.Int32).Value = board;
					DB.AddParam(cmd, "ASSOCIATED", DbType.Int32).Value = associated;
					DB.AddParam(cmd, "TMPDAYS", DbType.Int32).Value = tmpdays;
					DB.AddParam(cmd, "TMPHOURS", DbType.Double).Value = tmphours;
					DB.AddParam(cmd, "INTT", DbType.Int32).Value = intt;
					DB.AddParam(cmd, "PLANREVENUE", DbType.Double).Value = planrevenue;
					DB.AddParam(cmd, "CDMETHOD", DbType.Int32).Value = cdmethod;
					DB.AddParam(cmd, "dt_storno", DbType.DateTime).Value = dt_storno;
					PayPublishedObjects.Server.Service.AddDateParam(cmd, "DT_BEG", dtBeg);
					PayPublishedObjects.Server.Service.AddDateParam(cmd, "DT_END", dtEnd);
					PayPublishedObjects.Server.Service.AddDateParam(cmd, "DT_BEGNEXT", dtBegnext);
					PayPublishedObjects.Server.Service.AddDateParam(cmd, "DT_ENDNEXT", dtEndnext);
					PayPublishedObjects.Server.Service.AddDateParam(cmd, "DT_PAY", dtPay);
					PayPublishedObjects.Server.Service.AddStringParam(cmd, "NUMMEDCERTIF", nummedcertif);
					object value;
					if (ZvData.DB.Instance.DbKind != RDBMS.Oracle)
					{
						value = cmd.ExecuteScalar();
						if (value != null && value != DBNull.Value)
							retVal = Convert.ToInt64(value);
					}
					else
					{
						DB.AddParam(cmd, "CODE", DbType.Int64,ParameterDirection.Output);
						cmd.ExecuteNonQuery();
						value = cmd.Parameters["CODE"].Value;
						if (value != null && value != DBNull.Value)
							retVal = Convert.ToInt64(value);
					}
				}
			}

			return retVal;
		}

        /// <summary>
        /// Dobavlenie zapisi v tablicu ZRPCALCVO
        /// </summary>
        ///<param name="person">Kod fizicheskogo lica, poluchajushego
        /// dannuju vyplatu ili udergzhanie.</param>
        ///<param name="voType">Tip vyplaty ili udergzhaniia</param>
        ///<param name="dtRp">Period raboty pofizicheskogo lica.</param>
        ///<param name="dtUp">Mesiac viplati rozrahunky</param>
        ///<param name="cdvo">Kod vyplaty ili udergzhaniia v klassifikatore
        /// ZRPVO.</param>
        ///<param name="days">Kolichestvo otrabotannyh dnej.</param>
        ///<param name="hours">Kolichestvo otrabotannyh chasov.</param>
        ///<param name="rpercent">Procent vypolneniia normy.</param>
        ///<param name="rsum">Summa.</param>
        ///<param name="hand">Pole vvedeno vruchnuju ili net.</param>
        ///<param name="explan">Poiasnenie.</param>
        ///<param name="sumcalc">Summa do vvoda v etom okne.</param>
        ///<param name="privilage">Summa viplat kotorye uchitivajutsia do
        ///OREPu ili udergzhaniiam.</param>
        ///<param name="rsumprivilage">Summa posle OREPu s uchotom
        ///pravitelstvennouj srediej zarplaty</param>
        ///<param name="rsum1">Summa kak piatidesiataja stroka v powerbilder
        ///</param>
        ///<param name="rsum2">Summa kak shestidesiataja stroka v
        ///powerbilder</param>
        ///<param name="isstorno">Priznak kotoryj pokazyvajet chto eto
        ///storniruemaja zapis.</param>
        ///<param name="idpost">Identifikator stroki vernogo tabelia.</param>
        ///<param name="board">Identifikator kak strokij tabelia tak i
        ///virukovki za mesys.</param>
        ///<param name="plandays">Planovoe kolichestvo otrabotannyh dnej</param>
        ///<param name="planhours">Planovoe kolichestvo otrabotannyh chasov.
        ///</param>
        ///<param name="planrevenue">Planovaja virucika</param>
        ///<param name="associated">Identifikator grupy zapisej.</param>
        ///<param name="tmpdays">Kolichestvo dnej otrabotannyh v uslovijah SES
        ///</param>
        ///<param name="tmphours">Ktlichestvo chasov otrabotannyh v usloviah
        ///SES</param>
        ///<param name="dtBeg">Data nachalo deistvija nadbavki, nadbavka v
        ///intervale</param>
        ///<param name="dtEnd">Data konca deistvija nadbavki</param>
        ///<param name="intt">Flag raschetnoj informacii.</param>
        ///<param name="dtPay">Planovaja data vypolnenija vyplaty.</param>
        ///<param name="cdmethod">Kod metodu rozrahunky.</param>
        ///<returns></returns>
        public long InsertVoRS20(long code, long person, int voType,
            DateTime dtRp, DateTime dtUp, int cdvo, int days,
            double hours, double rpercent, double rsum, bool hand,
            string explan, double sumcalc, int privilage, double rsumprivilage,
            double rsum1, double rsum2, int isstorno, int idpost, int board,
            int plandays, double planhours, double planrevenue,
            int associated, int tmpdays, double tmphours,
            DateTime dtBeg, DateTime dtEnd, DateTime dtBegnext, DateTime dtEndnext,
            int intt, DateTime dtPay, int cdmethod, long codegroup,
            string nummedcertif, int rsum20, DateTime dt_storno)
        {
            if (dtRp == DateTime.MinValue || dtUp == DateTime.MinValue)
                return -1;
            long retVal = 0;

            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
            {
                using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = @"INSERT INTO ZRPCALCVO (IDPERS, VO_TYPE, DT_RP, DT_UP, CDVO, DT_BEG, DT_END, DAYS, HOURS, RPERCENT,
                            RSUM, HAND, EXPLAN, RSUMCALC, PRIVILAGE, RSUMPRIVILAGE, RSUM1, RSUM2, STORNOREC, 
                            CODEPOSTVO, CODEGROUP, BOARD, PLANDAYS, PLANHOURS, PLANREVENUE, ASSOCIATED, TMPDAYS, TMPHOURS, 
                            NUMMEDCERTIF, DT_BEGNEXT, DT_ENDNEXT, INTT, DT_PAY, CDMETHOD, dt_storno,RSUM20)
                      VALUES (:IDPERS, :VO_TYPE, :DT_RP, :DT_UP, :CDVO, :DT_BEG, :DT_END, :DAYS, :HOURS, :RPERCENT, :RSUM, 
                            :HAND, :EXPLAN, :RSUMCALC, :PRIVILAGE, :RSUMPRIVILAGE, :RSUM1, :RSUM2, :STORNOREC, 
                            :CODEPOSTVO, :CODEGROUP, :BOARD, :PLANDAYS, :PLANHOURS, :PLANREVENUE, :ASSOCIATED, :TMPDAYS, :TMPHOURS, 
                            :NUMMEDCERTIF, :DT_BEGNEXT, :DT_ENDNEXT, :INTT, :DT_PAY, :CDMETHOD, :dt_storno,:RSUM20) returning CODE";
                    if (ZvData.DB.Instance.DbKind == RDBMS.Oracle)
                        cmd.CommandText += " into :CODE";

                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dtRp;
                    DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = dtUp;
                    DB.AddParam(cmd, "CDVO", DbType.Int64).Value = cdvo;
                    DB.AddParam(cmd, "DAYS", DbType.Int32).Value = days;
                    DB.AddParam(cmd, "HOURS", DbType.Double).Value = hours;
                    DB.AddParam(cmd, "PLANDAYS", DbType.Int32).Value = plandays;
                    DB.AddParam(cmd, "PLANHOURS", DbType.Double).Value = planhours;
                    DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
                    DB.AddParam(cmd, "RPERCENT", DbType.Double).Value = rpercent;
                    DB.AddParam(cmd, "RSUMCALC", DbType.Double).Value = sumcalc;
                    DB.AddParam(cmd, "HAND", DbType.Int16).Value = hand ? 1 : 0;
                    DB.AddParam(cmd, "VO_TYPE", DbType.Int32).Value = voType;
                    DB.AddParam(cmd, "EXPLAN", DbType.String).Value = explan;
                    DB.AddParam(cmd, "RSUM1", DbType.Double).Value = rsum1;
                    DB.AddParam(cmd, "RSUM2", DbType.Double).Value = rsum2;
                    DB.AddParam(cmd, "PRIVILAGE", DbType.Int32).Value = privilage;
                    DB.AddParam(cmd, "RSUMPRIVILAGE", DbType.Double).Value = rsumprivilage;
                    DB.AddParam(cmd, "STORNOREC", DbType.Int64).Value = isstorno;
                    DB.AddParam(cmd, "CODEPOSTVO", DbType.Int32).Value = idpost;
                    DB.AddParam(cmd, "CODEGROUP", DbType.Int64).Value = codegroup;
                    DB.AddParam(cmd, "BOARD", DbType.Int32).Value = board;
                    DB.AddParam(cmd, "ASSOCIATED", DbType.Int32).Value = associated;
                    DB.AddParam(cmd, "TMPDAYS", DbType.Int32).Value = tmpdays;
                    DB.AddParam(cmd, "TMPHOURS", DbType.Double).Value = tmphours;
                    DB.AddParam(cmd, "INTT", DbType.Int32).Value = intt;
                    DB.AddParam(cmd, "PLANREVENUE", DbType.Double).Value = planrevenue;
                    DB.AddParam(cmd, "CDMETHOD", DbType.Int32).Value = cdmethod;
                    DB.AddParam(cmd, "dt_storno", DbType.DateTime).Value = dt_storno;
                    DB.AddParam(cmd, "RSUM20", DbType.Int32).Value = rsum20;
                    PayPublishedObjects.Server.Service.AddDateParam(cmd, "DT_BEG", dtBeg);
                    PayPublishedObjects.Server.Service.AddDateParam(cmd, "DT_END", dtEnd);
                    PayPublishedObjects.Server.Service.AddDateParam(cmd, "DT_BEGNEXT", dtBegnext);
                    PayPublishedObjects.Server.Service.AddDateParam(cmd, "DT_ENDNEXT", dtEndnext);
                    PayPublishedObjects.Server.Service.AddDateParam(cmd, "DT_PAY", dtPay);
                    PayPublishedObjects.Server.Service.AddStringParam(cmd, "NUMMEDCERTIF", nummedcertif);

                    object value;
                    if (ZvData.DB.Instance.DbKind != RDBMS.Oracle)
                    {
                        value = cmd.ExecuteScalar();
                        if (value != null && value != DBNull.Value)
                            retVal = Convert.ToInt64(value);
                    }
                    else
                    {
                        DB.AddParam(cmd, "CODE", DbType.Int64, ParameterDirection.Output);
                        cmd.ExecuteNonQuery();
                        value = cmd.Parameters["CODE"].Value;
                        if (value != null && value != DBNull.Value)
                            retVal = Convert.ToInt64(value);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
		/// Dobavlenie zapisi v tablicu ZRPCALCVO
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="voType">Tip vyplaty ili udergzhaniia</param>
		///<param name="dtRp">Period raboty pofizicheskogo lica.</param>
		///<param name="dtUp">Mesiac viplati rozrahunky</param>
		///<param name="cdvo">Kod vyplaty ili udergzhaniia v klassifikatore
		/// ZRPVO.</param>
		///<param name="days">Kolichestvo otrabotannyh dnej.</param>
		///<param name="hours">Kolichestvo otrabotannyh chasov.</param>
		///<param name="rpercent">Procent vypolneniia normy.</param>
		///<param name="rsum">Summa.</param>
		///<param name="hand">Pole vvedeno vruchnuju ili net.</param>
		///<param name="explan">Poiasnenie.</param>
		///<param name="sumcalc">Summa do vvoda v etom okne.</param>
		///<param name="privilage">Summa viplat kotorye uchitivajutsia do
		///OREPu ili udergzhaniiam.</param>
		///<param name="rsumprivilage">Summa posle OREPu s uchotom
		///pravitelstvennouj srediej zarplaty</param>
		///<param name="rsum1">Summa kak piatidesiataja stroka v powerbilder
		///</param>
		///<param name="rsum2">Summa kak shestidesiataja stroka v
		///powerbilder</param>
		///<param name="isstorno">Priznak kotoryj pokazyvajet chto eto
		///storniruemaja zapis.</param>
		///<param name="idpost">Identifikator stroki vernogo tabelia.</param>
		///<param name="board">Identifikator kak strokij tabelia tak i
		///virukovki za mesys.</param>
		///<param name="plandays">Planovoe kolichestvo otrabotannyh dnej</param>
		///<param name="planhours">Planovoe kolichestvo otrabotannyh chasov.
		///</param>
		///<param name="planrevenue">Planovaja virucika</param>
		///<param name="dtPay">Planovaja data vypolnenija vyplaty.</param>
		///<param name="cdmethod">Kod metodu rozrahunky.</param>
		///<param name="intt">Flag raschetnoj informacii.</param>
		///<param name="dtBegnext">Data nachalo deistvija nadbavki, nadbavka v
		///intervale</param>
		///<param name="dtEndnext">Data konca deistvija nadbavki</param>
		public long InsertVo(long code, long person, int voType,
			DateTime dtRp, DateTime dtUp, int cdvo, int days,
			double hours, double rpercent, double rsum, bool hand,
			string explan, double sumcalc, int privilage, double rsumprivilage,
			double rsum1, double rsum2, int isstorno, int idpost, int board,
			int plandays, double planhours, double planrevenue,
			DateTime dtPay, int cdmethod, int intt, DateTime dtBegnext = default(DateTime), DateTime dtEndnext = default(DateTime))
		{
			if (dtRp == DateTime.MinValue || dtUp == DateTime.MinValue)
				return -1;
			long retVal = 0;

            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"INSERT INTO ZRPCALCVO (IDPERS, VO_TYPE, DT_RP, DT_UP, CDVO, DAYS, HOURS, RPERCENT,
                            RSUM, HAND, EXPLAN, RSUMCALC, PRIVILAGE, RSUMPRIVILAGE, RSUM1, RSUM2, STORNOREC, 
                            CODEPOSTVO, BOARD, PLANDAYS, PLANHOURS, PLANREVENUE, DT_PAY, CDMETHOD, INTT, DT_BEG, DT_END)
                      VALUES (:IDPERS, :VO_TYPE, :DT_RP, :DT_UP, :CDVO, :DAYS, :HOURS, :RPERCENT, :RSUM, 
                            :HAND, :EXPLAN, :RSUMCALC, :PRIVILAGE, :RSUMPRIVILAGE, :RSUM1, :RSUM2, :STORNOREC, 
                            :CODEPOSTVO, :BOARD, :PLANDAYS, :PLANHOURS, :PLANREVENUE, :DT_PAY, :CDMETHOD, :INTT, :DT_BEG, :DT_END) returning CODE";
					if (ZvData.DB.Instance.DbKind == RDBMS.Oracle)
						cmd.CommandText += " into :CODE";
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dtRp;
					DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = dtUp;
					DB.AddParam(cmd, "CDVO", DbType.Int64).Value = cdvo;
					DB.AddParam(cmd, "DAYS", DbType.Int32).Value = days;
					DB.AddParam(cmd, "HOURS", DbType.Double).Value = hours;
					DB.AddParam(cmd, "PLANDAYS", DbType.Int32).Value = plandays;
					DB.AddParam(cmd, "PLANHOURS", DbType.Double).Value = planhours;
					DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
					DB.AddParam(cmd, "RPERCENT", DbType.Double).Value = rpercent;
					DB.AddParam(cmd, "RSUMCALC", DbType.Double).Value = sumcalc;
					DB.AddParam(cmd, "HAND", DbType.Int16).Value = hand ? 1 : 0;
					DB.AddParam(cmd, "VO_TYPE", DbType.Int32).Value = voType;
					DB.AddParam(cmd, "EXPLAN", DbType.String).Value = explan;
					DB.AddParam(cmd, "RSUM1", DbType.Double).Value = rsum1;
					DB.AddParam(cmd, "RSUM2", DbType.Double).Value = rsum2;
					DB.AddParam(cmd, "PRIVILAGE", DbType.Int32).Value = privilage;
					DB.AddParam(cmd, "RSUMPRIVILAGE", DbType.Double).Value = rsumprivilage;
					DB.AddParam(cmd, "STORNOREC", DbType.Int64).Value = isstorno;
					DB.AddParam(cmd, "CODEPOSTVO", DbType.Int32).Value = idpost;
					DB.AddParam(cmd, "BOARD", DbType.Int32).Value = board;
					DB.AddParam(cmd, "PLANREVENUE", DbType.Double).Value = planrevenue;
					DB.AddParam(cmd, "CDMETHOD", DbType.Int32).Value = cdmethod;
					DB.AddParam(cmd, "INTT", DbType.Int32).Value = intt;
                    PayPublishedObjects.Server.Service.AddDateParam(cmd, "DT_PAY", dtPay);
                    PayPublishedObjects.Server.Service.AddDateParam(cmd, "DT_BEG", dtBegnext);
                    PayPublishedObjects.Server.Service.AddDateParam(cmd, "DT_END", dtEndnext);
					object value;
					if (ZvData.DB.Instance.DbKind != RDBMS.Oracle)
					{
						value = cmd.ExecuteScalar();
						if (value != null && value != DBNull.Value)
							retVal = Convert.ToInt64(value);
					}
					else
					{
						DB.AddParam(cmd, "CODE", DbType.Int64,ParameterDirection.Output);
						try
						{
							cmd.ExecuteNonQuery();
						}
						catch (Exception ex)
						{
                            Logger.LogException("InsertVo", ex);
							throw;
						}
						value = cmd.Parameters["CODE"].Value;
						if (value != null && value != DBNull.Value)
							retVal = Convert.ToInt64(value);
					}
				}
			}

			return retVal;
		}

		/// <summary>
		/// Dobavlenie zapisi v tablicu ZRPCALCVO
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="voType">Tip vyplaty ili udergzhaniia</param>
		///<param name="dtRp">Period raboty pofizicheskogo lica.</param>
		///<param name="dtUp">Mesiac viplati rozrahunky</param>
		///<param name="cdvo">Kod vyplaty ili udergzhaniia v klassifikatore
		/// ZRPVO.</param>
		///<param name="days">Kolichestvo otrabotannyh dnej.</param>
		///<param name="hours">Kolichestvo otrabotannyh chasov.</param>
		///<param name="rpercent">Procent vypolneniia normy.</param>
		///<param name="rsum">Summa.</param>
		///<param name="hand">Pole vvedeno vruchnuju ili net.</param>
		///<param name="explan">Poiasnenie.</param>
		///<param name="sumcalc">Summa do vvoda v etom okne.</param>
		///<param name="privilage">Summa viplat kotorye uchitivajutsia do
		///OREPu ili udergzhaniiam.</param>
		///<param name="rsumprivilage">Summa posle OREPu s uchotom
		///pravitelstvennouj srediej zarplaty</param>
		///<param name="rsum1">Summa kak piatidesiataja stroka v powerbilder
		///</param>
		///<param name="rsum2">Summa kak shestidesiataja stroka v
		///powerbilder</param>
		///<param name="isstorno">Priznak kotoryj pokazyvajet chto eto
		///storniruemaja zapis.</param>
		///<param name="idpost">Identifikator stroki vernogo tabelia.</param>
		///<param name="board">Identifikator kak strokij tabelia tak i
		///virukovki za mesys.</param>
		///<param name="plandays">Planovoe kolichestvo otrabotannyh dnej</param>
		///<param name="planhours">Planovoe kolichestvo otrabotannyh chasov.
		///</param>
		///<param name="planrevenue">Planovaja virucika</param>
		///<param name="dtPay">Planovaja data vypolnenija vyplaty.</param>
		///<param name="cdmethod">Kod metodu rozrahunky.</param>
		///<param name="intt">Flag raschetnoj informacii.</param>
		///<param name="dt_beg">Data nachalo deistvija nadbavki, nadbavka v
		///intervale</param>
		///<param name="dt_end">Data konca deistvija nadbavki</param>
		///<param name="dt_begnext">Data nachalo rascheta avansa v sleduiuschem
		///periode</param>
		///<param name="dt_endnext">Data konca rascheta avansa v sleduiuschem
		///periode</param>
		public long InsertVo(long code, long person, int voType,
			DateTime dtRp, DateTime dtUp, int cdvo, int days,
			double hours, double rpercent, double rsum, bool hand,
			string explan, double sumcalc, int privilage, double rsumprivilage,
			double rsum1, double rsum2, int isstorno, int idpost, int board,
			int plandays, double planhours, double planrevenue,
			DateTime dtPay, int cdmethod, int intt,
			DateTime dt_beg, DateTime dt_end, DateTime dt_begnext, DateTime dt_endnext)
		{
			if (dtRp == DateTime.MinValue || dtUp == DateTime.MinValue)
				return -1;
			long retVal = 0;

            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"INSERT INTO ZRPCALCVO (IDPERS, VO_TYPE, DT_RP, DT_UP, CDVO, DAYS, HOURS, RPERCENT,
                            RSUM, HAND, EXPLAN, RSUMCALC, PRIVILAGE, RSUMPRIVILAGE, RSUM1, RSUM2, STORNOREC, 
                            CODEPOSTVO, BOARD, PLANDAYS, PLANHOURS, PLANREVENUE, DT_PAY, CDMETHOD, INTT, DT_BEG, DT_END, DT_BEGNEXT, DT_ENDNEXT)
                      VALUES (:IDPERS, :VO_TYPE, :DT_RP, :DT_UP, :CDVO, :DAYS, :HOURS, :RPERCENT, :RSUM, 
                            :HAND, :EXPLAN, :RSUMCALC, :PRIVILAGE, :RSUMPRIVILAGE, :RSUM1, :RSUM2, :STORNOREC, 
                            :CODEPOSTVO, :BOARD, :PLANDAYS, :PLANHOURS, :PLANREVENUE, :DT_PAY, :CDMETHOD, :INTT, :DT_BEG, :DT_END, :DT_BEGNEXT, :DT_ENDNEXT) returning CODE";
					if (ZvData.DB.Instance.DbKind == RDBMS.Oracle)
						cmd.CommandText += " into :CODE";
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dtRp;
					DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = dtUp;
					DB.AddParam(cmd, "CDVO", DbType.Int64).Value = cdvo;
					DB.AddParam(cmd, "DAYS", DbType.Int32).Value = days;
					DB.AddParam(cmd, "HOURS", DbType.Double).Value = hours;
					DB.AddParam(cmd, "PLANDAYS", DbType.Int32).Value = plandays;
					DB.AddParam(cmd, "PLANHOURS", DbType.Double).Value = planhours;
					DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
					DB.AddParam(cmd, "RPERCENT", DbType.Double).Value = rpercent;
					DB.AddParam(cmd, "RSUMCALC", DbType.Double).Value = sumcalc;
					DB.AddParam(cmd, "HAND", DbType.Int16).Value = hand ? 1 : 0;
					DB.AddParam(cmd, "VO_TYPE", DbType.Int32).Value = voType;
					DB.AddParam(cmd, "EXPLAN", DbType.String).Value = explan;
					DB.AddParam(cmd, "RSUM1", DbType.Double).Value = rsum1;
					DB.AddParam(cmd, "RSUM2", DbType.Double).Value = rsum2;
					DB.AddParam(cmd, "PRIVILAGE", DbType.Int32).Value = privilage;
					DB.AddParam(cmd, "RSUMPRIVILAGE", DbType.Double).Value = rsumprivilage;
					DB.AddParam(cmd, "STORNOREC", DbType.Int64).Value = isstorno;
					DB.AddParam(cmd, "CODEPOSTVO", DbType.Int32).Value = idpost;
					DB.AddParam(cmd, "BOARD", DbType.Int32).Value = board;
					DB.AddParam(cmd, "PLANREVENUE", DbType.Double).Value = planrevenue;
					DB.AddParam(cmd, "CDMETHOD", DbType.Int32).Value = cdmethod;
					DB.AddParam(cmd, "INTT", DbType.Int32).Value = intt;
					DB.AddParam(cmd, "DT_PAY", DbType.DateTime).Value = dtPay;
					DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = (dt_beg.Ticks > 599264352000000000L && dt_beg.Ticks < 3155378965999990000L) ?
						(object)dt_beg : null;
					DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = (dt_end.Ticks > 599264352000000000L && dt_end.Ticks < 3155378965999990000L) ?
						(object)dt_end : null;
					DB.AddParam(cmd, "DT_BEGNEXT", DbType.DateTime).Value = (dt_begnext.Ticks > 599264352000000000L) ?
						(object)dt_begnext : null;
					DB.AddParam(cmd, "DT_ENDNEXT", DbType.DateTime).Value = (dt_endnext.Ticks > 599264352000000000L && dt_endnext.Ticks < 3155378965999990000L) ?
						(object)dt_endnext : null;
					object value;
					if (ZvData.DB.Instance.DbKind != RDBMS.Oracle)
					{
						value = cmd.ExecuteScalar();
						if (value != null && value != DBNull.Value)
							retVal = Convert.ToInt64(value);
					}
					else
					{
						DB.AddParam(cmd, "CODE", DbType.Int64,ParameterDirection.Output);
						try
						{
							cmd.ExecuteNonQuery();
						}
						catch(Exception ex)
						{
                            Logger.LogException("InsertVo", ex);
							throw;
						}
						value = cmd.Parameters["CODE"].Value;
						if (value != null && value != DBNull.Value)
							retVal = Convert.ToInt64(value);
					}
				}
			}

			return retVal;
		}

		/// <summary>
		/// Dobavlenie zapisi v tablicu ZRPCALCVO
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="voType">Tip vyplaty ili udergzhaniia</param>
		///<param name="dtRp">Period raboty pofizicheskogo lica.</param>
		///<param name="dtUp">Mesiac viplati rozrahunky</param>
		///<param name="cdvo">Kod vyplaty ili udergzhaniia v klassifikatore
		/// ZRPVO.</param>
		///<param name="days">Kolichestvo otrabotannyh dnej.</param>
		///<param name="hours">Kolichestvo otrabotannyh chasov.</param>
		///<param name="rpercent">Procent vypolneniia normy.</param>
		///<param name="rsum">Summa.</param>
		///<param name="hand">Pole vvedeno vruchnuju ili net.</param>
		///<param name="explan">Poiasnenie.</param>
		///<param name="sumcalc">Summa do vvoda v etom okne.</param>
		///<param name="privilage">Summa viplat kotorye uchitivajutsia do
		///OREPu ili udergzhaniiam.</param>
		///<param name="rsumprivilage">Summa posle OREPu s uchotom
		///pravitelstvennouj srediej zarplaty</param>
		///<param name="rsum1">Summa kak piatidesiataja stroka v powerbilder
		///</param>
		///<param name="rsum2">Summa kak shestidesiataja stroka v
		///powerbilder</param>
		///<param name="isstorno">Priznak kotoryj pokazyvajet chto eto
		///storniruemaja zapis.</param>
		///<param name="idpost">Identifikator stroki vernogo tabelia.</param>
		///<param name="board">Identifikator kak strokij tabelia tak i
		///virukovki za mesys.</param>
		///<param name="plandays">Planovoe kolichestvo otrabotannyh dnej</param>
		///<param name="planhours">Planovoe kolichestvo otrabotannyh chasov.
		///</param>
		///<param name="planrevenue">Planovaja virucika</param>
		///<param name="dtPay">Planovaja data vypolnenija vyplaty.</param>
		///<param name="cdmethod">Kod metodu rozrahunky.</param>
		///<param name="intt">Flag raschetnoj informacii.</param>
        ///<param name="rsum20">Summa na 20 gruppu</param>
        public long InsertVo(long code, long person, int voType,
			DateTime dtRp, DateTime dtUp, int cdvo, int days,
			double hours, double rpercent, double rsum, bool hand,
			string explan, double sumcalc, int privilage, double rsumprivilage,
			double rsum1, double rsum2, int isstorno, int idpost, int board,
			int plandays, double planhours, double planrevenue,
			DateTime dtPay, int cdmethod, int intt,double rsum20)
		{
			if (dtRp == DateTime.MinValue || dtUp == DateTime.MinValue)
				return -1;
			long retVal = 0;

            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"INSERT INTO ZRPCALCVO (IDPERS, VO_TYPE, DT_RP, DT_UP, CDVO, DAYS, HOURS, RPERCENT,
                            RSUM, HAND, EXPLAN, RSUMCALC, PRIVILAGE, RSUMPRIVILAGE, RSUM1, RSUM2, STORNOREC, 
                            CODEPOSTVO, BOARD, PLANDAYS, PLANHOURS, PLANREVENUE, DT_PAY, CDMETHOD, INTT, RSUM20)
                      VALUES (:IDPERS, :VO_TYPE, :DT_RP, :DT_UP, :CDVO, :DAYS, :HOURS, :RPERCENT, :RSUM, 
                            :HAND, :EXPLAN, :RSUMCALC, :PRIVILAGE, :RSUMPRIVILAGE, :RSUM1, :RSUM2, :STORNOREC, 
                            :CODEPOSTVO, :BOARD, :PLANDAYS, :PLANHOURS, :PLANREVENUE, :DT_PAY, :CDMETHOD, :INTT, :RSUM20) returning CODE";
					if (ZvData.DB.Instance.DbKind == RDBMS.Oracle)
						cmd.CommandText += " into :CODE";
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dtRp;
					DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = dtUp;
					DB.AddParam(cmd, "CDVO", DbType.Int64).Value = cdvo;
					DB.AddParam(cmd, "DAYS", DbType.Int32).Value = days;
					DB.AddParam(cmd, "HOURS", DbType.Double).Value = hours;
					DB.AddParam(cmd, "PLANDAYS", DbType.Int32).Value = plandays;
					DB.AddParam(cmd, "PLANHOURS", DbType.Double).Value = planhours;
					DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
					DB.AddParam(cmd, "RPERCENT", DbType.Double).Value = rpercent;
					DB.AddParam(cmd, "RSUMCALC", DbType.Double).Value = sumcalc;
					DB.AddParam(cmd, "HAND", DbType.Int16).Value = hand ? 1 : 0;
					DB.AddParam(cmd, "VO_TYPE", DbType.Int32).Value = voType;
					DB.AddParam(cmd, "EXPLAN", DbType.String).Value = explan;
					DB.AddParam(cmd, "RSUM1", DbType.Double).Value = rsum1;
					DB.AddParam(cmd, "RSUM2", DbType.Double).Value = rsum2;
					DB.AddParam(cmd, "RSUM20", DbType.Double).Value = rsum20;
					DB.AddParam(cmd, "PRIVILAGE", DbType.Int32).Value = privilage;
					DB.AddParam(cmd, "RSUMPRIVILAGE", DbType.Double).Value = rsumprivilage;
					DB.AddParam(cmd, "STORNOREC", DbType.Int64).Value = isstorno;
					DB.AddParam(cmd, "CODEPOSTVO", DbType.Int32).Value = idpost;
					DB.AddParam(cmd, "BOARD", DbType.Int32).Value = board;
					DB.AddParam(cmd, "PLANREVENUE", DbType.Double).Value = planrevenue;
					DB.AddParam(cmd, "CDMETHOD", DbType.Int32).Value = cdmethod;
					DB.AddParam(cmd, "INTT", DbType.Int32).Value = intt;
					PayPublishedObjects.Server.Service.AddDateParam(cmd, "DT_PAY", dtPay);
					object value;
					if (ZvData.DB.Instance.DbKind != RDBMS.Oracle)
					{
						value = cmd.ExecuteScalar();
						if (value != null && value != DBNull.Value)
							retVal = Convert.ToInt64(value);
					}
					else
					{
						DB.AddParam(cmd, "CODE", DbType.Int64,ParameterDirection.Output);
						cmd.ExecuteNonQuery();
						value = cmd.Parameters["CODE"].Value;
						if (value != null && value != DBNull.Value)
							retVal = Convert.ToInt64(value);
					}
				}
			}
			
			return retVal;
		}
		


        /// <summary>
		/// Zapis v Vedomost
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="voType">Tip vyplaty ili udergzhaniia</param> 
		///<param name="dtRp">Period raboty pofizicheskogo lica.</param>
		///<param name="dtUp">Mesiac viplati rozrahunky</param>
		///<param name="cdvo">Kod vyplaty ili udergzhaniia v klassifikatore
		/// ZRPVO.</param>
		///<param name="days">Kolichestvo otrabotannyh dnej.</param>
		///<param name="hours">Kolichestvo otrabotannyh chasov.</param>
		///<param name="rpercent">Procent vypolneniia normy.</param>
		///<param name="rsum">Summa.</param>
		///<param name="hand">Pole vvedeno vruchnuju ili net.</param>
		///<param name="explan">Poiasnenie.</param>
		///<param name="idpost">Identifikator stroki vernogo tabelia.</param>
		///<param name="dtPay">Planovaja data vypolnenija vyplaty.</param>
		///<param name="cdmethod">Kod metodu rozrahunky.</param>
		public void InsertSum(long person, int voType,
			DateTime dtRp, DateTime dtUp, int cdvo, int days, 
			double hours, double rpercent, double rsum, bool hand,
			string explan, int idpost,
			DateTime dtPay, int cdmethod)
		{
			if (dtRp == DateTime.MinValue || dtUp == DateTime.MinValue)
				return;

            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"INSERT INTO ZRPCALCVO (IDPERS, VO_TYPE, DT_RP, DT_UP, CDVO, DAYS, HOURS, RPERCENT, RSUM, HAND, EXPLAN, CODEPOSTVO, DT_PAY, CDMETHOD)
                      VALUES (:IDPERS, :VO_TYPE, :DT_RP, :DT_UP, :CDVO, :DAYS, :HOURS, :RPERCENT, :RSUM, :HAND, :EXPLAN, :CODEPOSTVO, :DT_PAY, :CDMETHOD)";
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dtRp;
					DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = dtUp;
					DB.AddParam(cmd, "CDVO", DbType.Int64).Value = cdvo;
					DB.AddParam(cmd, "DAYS", DbType.Int32).Value = days;
					DB.AddParam(cmd, "HOURS", DbType.Double).Value = hours;
					DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
					DB.AddParam(cmd, "RPERCENT", DbType.Double).Value = rpercent;
					DB.AddParam(cmd, "HAND", DbType.Int16).Value = hand ? 1 : 0;
					DB.AddParam(cmd, "VO_TYPE", DbType.Int32).Value = voType;
					DB.AddParam(cmd, "EXPLAN", DbType.String).Value = explan;
					DB.AddParam(cmd, "CODEPOSTVO", DbType.Int32).Value = idpost;
					DB.AddParam(cmd, "CDMETHOD", DbType.Int32).Value = cdmethod;
					PayPublishedObjects.Server.Service.AddDateParam(cmd, "DT_PAY", dtPay);
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Dobavlenie zapisi v tablicu ZRPCALCREST
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtRp">Data.</param>
		///<param name="cdvo">Kod statji.</param>
		///<param name="rsum">Summa.</param>
		///<param name="hand">Pole vvedeno vruchnuju ili net.</param>
		///<param name="cdmethod">Kod metodu.</param>
		public void InsertRest(long person,
			DateTime dtRp, int cdvo, double rsum, bool hand,
			int cdmethod)
		{
			if (dtRp == DateTime.MinValue)
				return;

            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"INSERT INTO ZRPCALCREST (IDPERS, DT_RP, CDVO, RSUM, HAND, CDMETHOD)
                      VALUES (:IDPERS, :DT_RP, :CDVO, :RSUM, :HAND, :CDMETHOD)";
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dtRp;
					DB.AddParam(cmd, "CDVO", DbType.Int64).Value = cdvo;
					DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
					DB.AddParam(cmd, "HAND", DbType.Int16).Value = hand ? 1 : 0;
					DB.AddParam(cmd, "CDMETHOD", DbType.Int32).Value = cdmethod;
					cmd.ExecuteNonQuery();
				}
			}
		}
		
		/// <summary>
		/// Udalenie zapisi v tablice ZRPCALCREST
		/// </summary>
		///<param name="firm">Firma kotoroj prinadlezjat lide dlja kotoryh
		/// trebuetsia udalit zapisi.</param> 
		///<param name="cdvo">Kod statji.</param> 
		///<param name="dt_rp">Data.</param> 
		public void DeleteRest(long firm, int cdvo, DateTime dt_rp)
		{
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"delete from zrpcalcrest rest
                          where rest.idpers in (select ph.code from physpersons ph where ph.idorg = :FIRM) and
                                rest.cdvo = :CDVO and 
                                rest.dt_rp = :DT_RP ";
					DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
					DB.AddParam(cmd, "CDVO", DbType.Int32).Value = cdvo;
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Otdaet klassifikatory statej nachislenij SV, nuzhnyj dlja zapolnenija
		/// statej udergzhanij SV.
		/// </summary>
		///<param name="firm">Firma</param> 
		public PayData.Vos.VOSDataTable GetArrearsFssVO(long firm)
		{
			PayData.Vos.VOSDataTable tbl = new PayData.Vos.VOSDataTable();
			using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @" select   vo.charcode as charcode,
                                    vo.method as method,
                                    vo.code as code
                        from zrpvo vo
                        where   vo.firm = :FIRM and
                                (vo.charcode = 'БФП' or
                                vo.charcode = 'БФК') ";
					DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
					try
					{
						using (DbDataReader rdr = cmd.ExecuteReader())
							tbl.Load(rdr);
					}
					catch(Exception ex)
					{
                        Logger.LogException("GetArrearsFssVO", ex);
					}
				}
			}
			return tbl;
		}

		/// <summary>
		/// Posmotret dolg SF na tekuschij moment
		/// </summary>
		///<param name="firm">Firma</param>
		///<param name="dt_rp">Do kakogo vremeni schitat</param>
		public System.Data.DataTable CalcArrearsFss(long firm, DateTime dt_rp)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					// ostavit tol'ko takie nachislenija v vedomosti kotorye vedut
					// ko vsem udergzhanijam v etoj vedomosti
					cmd.CommandText = @" 
select  IDPERS, sum(RSUM) - coalesce(sum(RSUMTAX), 0) RSUM 
from (
        select  C.CODE,
                C.IDPERS IDPERS,                
                C.RSUM RSUM, 
                sum(T.RSUM) as RSUMTAX
        from ZRPCALCVO C
        left join ZRPCALCTAX T on (C.CODE = T.CDREC)
        left join physpersons ph on C.IDPERS = ph.code
        where   ph.idorg = :FIRM and
                C.STATUSIMPORT = 0 and
                C.GROUPPAY = 0 and
                C.DT_PAY is null and
                C.DT_RP <= :DT_RP
        group by C.CODE, C.IDPERS, C.RSUM) T
group by IDPERS";
					DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;

					try
					{
						using (DbDataReader rdr = cmd.ExecuteReader())
							tbl.Load(rdr);
					}
					catch(Exception ex)
					{
                        Logger.LogException("CalcArrearsFss", ex);
					}
				}
			}
			return tbl;
		}

		/// <summary>
		/// Posmotret dolg SF na tekuschij moment po odnomu cheloveku
		/// </summary>
		///<param name="idpers">Identifikator cheloveka</param>
		///<param name="dt_rp">Do kakogo vremeni schitat</param>
		public System.Data.DataTable CalcArrearsFssPerson(long idpers, DateTime dt_rp)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					// ostavit tol'ko takie nachislenija v vedomosti kotorye vedut
					// ko vsem udergzhanijam v etoj vedomosti
					cmd.CommandText = @"
select sum(RSUM) - coalesce(sum(RSUMTAX), 0) as RSUM
from (
        select  C.CODE CODE, C.RSUM RSUM, SUM(T.RSUM) RSUMTAX
        from ZRPCALCVO C
        left join ZRPCALCTAX T on (C.CODE = T.CDREC)
        where   C.IDPERS = :IDPERS and
                C.STATUSIMPORT = 0 and
                C.GROUPPAY = 0 and
                C.DT_PAY is null and
                C.DT_RP <= :DT_RP
        group by C.CODE, C.RSUM ) T";
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
					
					try
					{
						using (DbDataReader rdr = cmd.ExecuteReader())
							tbl.Load(rdr);
					}
					catch(Exception ex)
					{
                        Logger.LogException("CalcArrearsFssPerson", ex);
					}
				}
			}
			return tbl;
		}

		/// <summary>
		/// Dobavlenie zapisi v tablicu ZRPCALCFUND
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtRp">Data raboty.</param>
		///<param name="dtUp">Data rachoty.</param>
		///<param name="cdfd">Kod fonda.</param>
		///<param name="rsum">Summa s uchotom ogranichenij.</param>
		///<param name="rsumcalc">Summa bez ucheta ogranichenij.</param>
		///<param name="rsum1">Summa s indexaziej.</param>
		///<param name="rsumext">Summa bez ucheta ogranichenij s indexaziej
		///</param>
		///<param name="hand">Pole vvedeno vruchnuju ili net.</param>
		///<param name="rpercent">Procent.</param>
		///<param name="rpercent1">Roznichnyj koefficient</param>
		public long InsertFund(long person, DateTime dtRp, DateTime dtUp,
			int cdfd, double rsum, double rsumcalc,
			double rpercent, double rsum1, double rsumext, bool hand,double rpercent1)
		{
			if (dtRp == DateTime.MinValue)
				return -1;
			long retVal = 0;

            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"INSERT INTO ZRPCALCFUND (IDPERS, DT_RP, DT_UP, CDFD, RSUM, RSUMCALC, RSUM1, RPERCENT, EXTSUM, HAND, RPERCENT1)
                      VALUES (:IDPERS, :DT_RP, :DT_UP, :CDFD, :RSUM, :RSUMCALC, :RSUM1, :RPERCENT, :EXTSUM, :HAND, :RPERCENT1) returning CODE";
					if (ZvData.DB.Instance.DbKind == RDBMS.Oracle)
						cmd.CommandText += " into :CODE";
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dtRp;
					DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = dtUp;
					DB.AddParam(cmd, "CDFD", DbType.Int32).Value = cdfd;
					DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
					DB.AddParam(cmd, "RSUMCALC", DbType.Double).Value = rsumcalc;
					DB.AddParam(cmd, "RPERCENT", DbType.Double).Value = rpercent;
					DB.AddParam(cmd,"RPERCENT1",DbType.Double).Value = rpercent1;
					DB.AddParam(cmd, "RSUM1", DbType.Double).Value = rsum1;
					DB.AddParam(cmd, "EXTSUM", DbType.Double).Value = rsumext;
					DB.AddParam(cmd, "HAND", DbType.Int16).Value = hand ? 1 : 0;
					object value;
					if (ZvData.DB.Instance.DbKind != RDBMS.Oracle)
					{
						value = cmd.ExecuteScalar();
						if (value != null && value != DBNull.Value)
							retVal = Convert.ToInt64(value);
					}
					else
					{
						DB.AddParam(cmd, "CODE", DbType.Int64,ParameterDirection.Output);
						cmd.ExecuteNonQuery();
						value = cmd.Parameters["CODE"].Value;
						if (value != null && value != DBNull.Value)
							retVal = Convert.ToInt64(value);
					}
				}
			}

			return retVal;
		}

		/// <summary>
		/// Dobavlenie zapisi v tablicu ZRPPOSTING
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtRp">Data raboty.</param>
		///<param name="cdpost">Kod shiolketa dolzhnosti.</param>
		///<param name="cdvo">Kod statji.</param>
		///<param name="rsum">Summa.</param>
		///<param name="rsumext">Summa s uchotom vozrasta.</param>
		public void InsertPostVo(long person, DateTime dtRp, int cdpost, int cdvo,
			double rsum, double rsumext)
		{
			if (dtRp == DateTime.MinValue)
				return;

            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"INSERT INTO ZRPPOSTING (IDPERS, DT_RP, CD_POST, CDVO, RSUM, RSUMEXT)
                                    VALUES (:IDPERS, :DT_RP, :CD_POST, :CDVO, :RSUM, :RSUMEXT)";
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dtRp;
					DB.AddParam(cmd, "CD_POST", DbType.Int32).Value = cdpost;
					DB.AddParam(cmd, "CDVO", DbType.Int64).Value = cdvo;
					DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
					DB.AddParam(cmd, "RSUMEXT", DbType.Double).Value = rsumext;
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Dobavlenie zapisi v tablicu ZRPPOSTINGF
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtRp">Data raboty.</param>
		///<param name="cdpost">Kod shiolketa dolzhnosti.</param>
		///<param name="cdfd">Kod statji.</param>
		///<param name="rsum">Summa.</param>
		///<param name="rsumext">Summa s uchotom vozrasta.</param>
		public void InsertPostFund(long person, DateTime dtRp, int cdpost, int cdfd,
			double rsum, double rsumext)
		{
			if (dtRp == DateTime.MinValue)
				return;

            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"INSERT INTO ZRPPOSTINGF (IDPERS, DT_RP, CD_POST, CDFD, RSUM, RSUMEXT)
                                    VALUES (:IDPERS, :DT_RP, :CD_POST, :CDFD, :RSUM, :RSUMEXT)";
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dtRp;
					DB.AddParam(cmd, "CD_POST", DbType.Int32).Value = cdpost;
					DB.AddParam(cmd, "CDFD", DbType.Int32).Value = cdfd;
					DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
					DB.AddParam(cmd, "RSUMEXT", DbType.Double).Value = rsumext;
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Dobavlenie stornirujushej zapisi
		/// </summary>
		///<param name="cdMaster">Kod mastero-zapisi</param>
		///<param name="cdvoMaster">Statja mastero-zapisi</param>
		///<param name="cdDetail">Kod detali-zapisi</param>
		///<param name="cdvoDetail">Statja detali-zapisi</param>
		///<param name="cdStorno">Kod stornirujushej zapisi</param>
        ///<param name="dtBeg">Data nachala stornirovanija</param>
        ///<param name="dtEnd">Data konca stornirovanija</param>
        ///<param name="days">Kol-vo dnej stornirovanija</param>
        ///<param name="hours">Kol-vo chasov stornirovanija</param>
        ///<param name="rsum">Summa stornirovanija</param>
		public long InsertStorno(long cdMaster, long cdvoMaster,
			long cdDetail, long cdvoDetail,
			long cdStorno, DateTime dtBeg, DateTime dtEnd,
			int days, double hours, double rsum)
		{
			long retVal = 0;

            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"INSERT INTO ZRPCALCSTORNO (CD_MASTER, CDVOMASTER, CD_DETAIL, CDVODETAIL, CD_STORNO, DT_BEG, DT_END, DAYS, HOURS, RSUM)
                      VALUES (:CD_MASTER, :CDVOMASTER, :CD_DETAIL, :CDVODETAIL, :CD_STORNO, :DT_BEG, :DT_END, :DAYS, :HOURS, :RSUM) returning CODE";
					if (ZvData.DB.Instance.DbKind == RDBMS.Oracle)
						cmd.CommandText += " into :CODE";
					DB.AddParam(cmd, "CD_MASTER", DbType.Int64).Value = cdMaster;
					DB.AddParam(cmd, "CDVOMASTER", DbType.Int64).Value = cdvoMaster;
					DB.AddParam(cmd, "CD_DETAIL", DbType.Int64).Value = cdDetail;
					DB.AddParam(cmd, "CDVODETAIL", DbType.Int64).Value = cdvoDetail;
					DB.AddParam(cmd, "CD_STORNO", DbType.Int64).Value = cdStorno;
					DB.AddParam(cmd, "DAYS", DbType.Int32).Value = days;
					DB.AddParam(cmd, "HOURS", DbType.Double).Value = hours;
					DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
					PayPublishedObjects.Server.Service.AddDateParam(cmd, "DT_BEG", dtBeg);
					PayPublishedObjects.Server.Service.AddDateParam(cmd, "DT_END", dtEnd);
					object value;
					if (ZvData.DB.Instance.DbKind != RDBMS.Oracle)
					{
						value = cmd.ExecuteScalar();
						if (value != null && value != DBNull.Value)
							retVal = Convert.ToInt64(value);
					}
					else
					{
						DB.AddParam(cmd, "CODE", DbType.Int64,ParameterDirection.Output);
						cmd.ExecuteNonQuery();
						value = cmd.Parameters["CODE"].Value;
						if (value != null && value != DBNull.Value)
							retVal = Convert.ToInt64(value);
					}
				}
			}

			return retVal;
		}

		/// <summary>
		/// Obnovit zapis storno
		/// </summary>
		///<param name="code">Kod zapisi v zaprose</param>
		///<param name="cdMaster">Kod mastero-zapisi</param>
		///<param name="cdvoMaster">Statja mastero-zapisi</param>
		///<param name="cdDetail">Kod detali-zapisi</param>
		///<param name="cdvoDetail">Statja detali-zapisi</param>
		///<param name="cdStorno">Kod udalennoj zapisi</param>
		///<param name="dtBeg">Data nachala udalenija</param>
		///<param name="dtEnd">Data konca udalenija</param>
		///<param name="days">Kol-vo dnej udalenija</param>
		///<param name="hours">Kol-vo chasov udalenija</param>
		///<param name="rsum">Summa udalenija</param>
		public long UpdateStorno(long code, long cdMaster, long cdvoMaster,
			long cdDetail, long cdvoDetail,
			long cdStorno, DateTime dtBeg, DateTime dtEnd,
			int days, double hours, double rsum)
		{
			long retVal = 0;
			try
			{
                using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
				{
					using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
					{
						cmd.CommandText = "UPDATE ZRPCALCSTORNO SET CD_MASTER = :CD_MASTER, CDVOMASTER = :CDVOMASTER, CD_DETAIL = :CD_DETAIL, " +
							"CDVODETAIL = :CDVODETAIL, CD_STORNO = :CD_STORNO, DT_BEG = :DT_BEG, DT_END = :DT_END, " +
							"DAYS = :DAYS, HOURS = :HOURS, RSUM = :RSUM WHERE (CODE = :CODE)";
						DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
						DB.AddParam(cmd, "CD_MASTER", DbType.Int64).Value = cdMaster;
						DB.AddParam(cmd, "CDVOMASTER", DbType.Int64).Value = cdvoMaster;
						DB.AddParam(cmd, "CD_DETAIL", DbType.Int64).Value = cdDetail;
						DB.AddParam(cmd, "CDVODETAIL", DbType.Int64).Value = cdvoDetail;
						DB.AddParam(cmd, "CD_STORNO", DbType.Int64).Value = cdStorno;
						DB.AddParam(cmd, "DAYS", DbType.Int32).Value = days;
						DB.AddParam(cmd, "HOURS", DbType.Double).Value = hours;
						DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
						PayPublishedObjects.Server.Service.AddDateParam(cmd, "DT_BEG", dtBeg);
						PayPublishedObjects.Server.Service.AddDateParam(cmd, "DT_END", dtEnd);
						object value = cmd.ExecuteNonQuery();
						if (value != null && value != DBNull.Value)
							retVal = Convert.ToInt64(value);
					}
				}
			}
			catch (Exception)
			{
				throw;
			}

			return retVal;
		}

		/// <summary>
		/// Udalenie srednego za god
		/// </summary>
		public void ClearMidSum()
		{
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"DELETE FROM ZRPMIDSUM ";
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Vstavka v tablicu sredno
		/// </summary>
		///<param name="pIdpers">Identifikator fizicheskogo lica</param>
		///<param name="pAssociated">Identifikator gruppy</param>
		///<param name="pDtRp">Data rascheta</param>
		///<param name="pRsum">Summa</param>
		///<param name="pDays">Dni</param>
		///<param name="pHours">Chasy</param>
		///<param name="pMiddays">Srednie dni</param>
		///<param name="pMidhours">Srednie chasy</param>
		///<param name="pExplan">Obiasnenie</param>
		public void InsertMidSum(long pIdpers, int pAssociated, DateTime pDtRp, double pRsum,
			double pDays, double pHours, double pMiddays, double pMidhours, string pExplan)
		{
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"INSERT INTO ZRPMIDSUM (IDPERS, ASSOCIATED, DT_RP, RSUM, DAYS, HOURS, MIDDAYS, MIDHOURS, EXPLAN)
                      VALUES (:IDPERS, :ASSOCIATED, :DT_RP, :RSUM, :DAYS, :HOURS, :MIDDAYS, :MIDHOURS, :EXPLAN)";
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = pIdpers;
					DB.AddParam(cmd, "ASSOCIATED", DbType.Int32).Value = pAssociated;
					PayPublishedObjects.Server.Service.AddDateParam(cmd, "DT_RP", pDtRp);
					DB.AddParam(cmd, "RSUM", DbType.Double).Value = pRsum;
					DB.AddParam(cmd, "DAYS", DbType.Double).Value = pDays;
					DB.AddParam(cmd, "HOURS", DbType.Double).Value = pHours;
					DB.AddParam(cmd, "MIDDAYS", DbType.Double).Value = pMiddays;
					DB.AddParam(cmd, "MIDHOURS", DbType.Double).Value = pMidhours;
					DB.AddParam(cmd, "EXPLAN", DbType.String).Value = pExplan;
					cmd.ExecuteNonQuery();
				}
			}
		}


		/// <summary>
		/// Obnovlenie zapisi v tablice ZRPCALCVO
		/// </summary>
		///<param name="code">Identifikator zapisi.</param>
		///<param name="days">Kolichestvo otrabotannyh dnej.</param>
		///<param name="hours">Kolichestvo otrabotannyh chasov.</param>
		///<param name="rpercent">Procent.</param>
		///<param name="rsum">Summa.</param>
		///<param name="rsum1">Summa kak piatidesiataja stroka v powerbilder
		///</param>
		///<param name="explan">Poiasnenie.</param>
		///<param name="sumcalc">Summa do vvoda v etom okne.</param>
		///<param name="hand">Pole vvedeno vruchnuju ili net.</param>
		///<param name="privilage">Summa viplat kotorye uchitivajutsia do
		///OREPu ili udergzhaniiam.</param>
		public void UpdateVo(long code, int days, double hours, double rpercent,
			double rsum, double rsum1, string explan, double sumcalc, bool hand, 
			short privilage)
		{
			string txtSql = "UPDATE ZRPCALCVO SET DAYS = :DAYS, HOURS = :HOURS, RSUM = :RSUM, RSUM1 = :RSUM1, " +
				"RSUMCALC = :RSUMCALC, EXPLAN = :EXPLAN, HAND = :HAND ";
			if (rpercent >= 0)
				txtSql += ", RPERCENT = :RPERCENT ";
			if (privilage > 0)
				txtSql += ", PRIVILAGE = :PRIVILAGE ";
			txtSql += 	@"WHERE CODE = :CODE";
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = txtSql;
					DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
					DB.AddParam(cmd, "DAYS", DbType.Int32).Value = days;
					DB.AddParam(cmd, "HOURS", DbType.Double).Value = hours;
					DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
					DB.AddParam(cmd, "RSUM1", DbType.Double).Value = rsum1;
					DB.AddParam(cmd, "RSUMCALC", DbType.Double).Value = sumcalc;
					DB.AddParam(cmd, "EXPLAN", DbType.String).Value = explan;
					DB.AddParam(cmd, "HAND", DbType.Int16).Value = hand ? 1 : 0;
					if (rpercent >= 0)
						DB.AddParam(cmd, "RPERCENT", DbType.Double).Value = rpercent;
					if (privilage > 0)
						DB.AddParam(cmd, "PRIVILAGE", DbType.Int16).Value = privilage;
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Obnovlenie zapisi v tablice ZRPCALCVO
		/// </summary>
		///<param name="code">Identifikator zapisi.</param>
		///<param name="days">Kolichestvo otrabotannyh dnej.</param>
		///<param name="hours">Kolichestvo otrabotannyh chasov.</param>
		///<param name="rpercent">Procent.</param>
		///<param name="rsum">Summa.</param>
		///<param name="rsum1">Summa kak piatidesiataja stroka v powerbilder
		///</param>
		///<param name="explan">Poiasnenie.</param>
		///<param name="sumcalc">Summa do vvoda v etom okne.</param>
		///<param name="hand">Pole vvedeno vruchnuju ili net.</param>
		public void UpdateVo(long code, int days, double hours, double rpercent,
			double rsum, double rsum1, string explan, double sumcalc, bool hand)
		{
			string txtSql = "UPDATE ZRPCALCVO SET DAYS = :DAYS, HOURS = :HOURS, RSUM = :RSUM, RSUM1 = :RSUM1, " +
				"RSUMCALC = :RSUMCALC, EXPLAN = :EXPLAN, HAND = :HAND ";
			if (rpercent >= 0)
				txtSql += ", RPERCENT = :RPERCENT ";
			txtSql += 	@"WHERE CODE = :CODE";
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = txtSql;
					DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
					DB.AddParam(cmd, "DAYS", DbType.Int32).Value = days;
					DB.AddParam(cmd, "HOURS", DbType.Double).Value = hours;
					DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
					DB.AddParam(cmd, "RSUM1", DbType.Double).Value = rsum1;
					DB.AddParam(cmd, "RSUMCALC", DbType.Double).Value = sumcalc;
					DB.AddParam(cmd, "EXPLAN", DbType.String).Value = explan;
					DB.AddParam(cmd, "HAND", DbType.Int16).Value = hand ? 1 : 0;
					if (rpercent >= 0)
						DB.AddParam(cmd, "RPERCENT", DbType.Double).Value = rpercent;
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Obnovlenie zapisi v tablice ZRPCALCVO
		/// </summary>
		///<param name="code">Identifikator zapisi.</param>
		///<param name="days">Kolichestvo otrabotannyh dnej.</param>
		///<param name="hours">Kolichestvo otrabotannyh chasov.</param>
		///<param name="rpercent">Procent.</param>
		///<param name="rsum">Summa.</param>
		///<param name="explan">Poiasnenie.</param>
		///<param name="sumcalc">Summa do vvoda v etom okne.</param>
		///<param name="hand">Pole vvedeno vruchnuju ili net.</param>
		public void UpdateVo(long code, int days, double hours, double rpercent,
			double rsum, string explan, double sumcalc, bool hand)
		{
			string txtSql = "UPDATE ZRPCALCVO SET DAYS = :DAYS, HOURS = :HOURS, RSUM = :RSUM, " +
				"RSUMCALC = :RSUMCALC, EXPLAN = :EXPLAN, HAND = :HAND ";
			if (rpercent >= 0)
				txtSql += ", RPERCENT = :RPERCENT ";
			txtSql += 	@"WHERE CODE = :CODE";
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = txtSql;
					DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
					DB.AddParam(cmd, "DAYS", DbType.Int32).Value = days;
					DB.AddParam(cmd, "HOURS", DbType.Double).Value = hours;
					DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
					DB.AddParam(cmd, "RSUMCALC", DbType.Double).Value = sumcalc;
					DB.AddParam(cmd, "EXPLAN", DbType.String).Value = explan;
					DB.AddParam(cmd, "HAND", DbType.Int16).Value = hand ? 1 : 0;
					if (rpercent >= 0)
						DB.AddParam(cmd, "RPERCENT", DbType.Double).Value = rpercent;
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Obnovitj zapis v tablice
		/// </summary>
		///<param name="code">Kod zapisi</param>
		///<param name="rsum">Summa</param>
		///<param name="rsumcalc">Summa bez sluzhebnyh kolejek</param>
		///<param name="rpercent">Procent isplnenija normy</param>
		///<param name="hand">Zapis vvedena vojti</param>
		///<param name="explan">Ob'jasnenie</param>
		///<param name="days">Kol-vo sutok</param>
		///<param name="hours">Kol-vo chasov</param>
		///<param name="intt">Nomer kategorij deti inaliden</param>
		///<param name="board">Tabel</param>
		public void UpdateVo3(double code, double rsum, double rsumcalc, double rpercent, bool hand, 
			string explan, int days, double hours, int intt, int board)
		{
			string txtSql = "UPDATE ZRPCALCVO SET DAYS = :DAYS, HOURS = :HOURS, RSUM = :RSUM, " +
				"RSUMCALC = :RSUMCALC, EXPLAN = :EXPLAN, HAND = :HAND, INTT = :INTT, BOARD = :BOARD ";
			if (rpercent >= 0)
				txtSql += ", RPERCENT = :RPERCENT ";
			txtSql += 	@"WHERE CODE = :CODE";
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = txtSql;
					DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
					DB.AddParam(cmd, "DAYS", DbType.Int32).Value = days;
					DB.AddParam(cmd, "HOURS", DbType.Double).Value = hours;
					DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
					DB.AddParam(cmd, "RSUMCALC", DbType.Double).Value = rsumcalc;
					DB.AddParam(cmd, "EXPLAN", DbType.String).Value = explan;
					DB.AddParam(cmd, "HAND", DbType.Int16).Value = hand ? 1 : 0;
					DB.AddParam(cmd, "INTT", DbType.Int32).Value = intt;
					DB.AddParam(cmd, "BOARD", DbType.Int32).Value = board;
					if (rpercent >= 0)
						DB.AddParam(cmd, "RPERCENT", DbType.Double).Value = rpercent;
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Obnovlenie zapisi v tablice ZRPCALCVO
		/// </summary>
		///<param name="code">Identifikator zapisi.</param>
		///<param name="rpercent">Procent.</param>
		///<param name="rsum">Summa.</param>
		///<param name="explan">Poiasnenie.</param>
		///<param name="sumcalc">Summa do vvoda v etom okne.</param>
		///<param name="hand">Pole vvedeno vruchnuju ili net.</param>
		public void UpdateVo(long code, double rpercent, double rsum, string explan,
			double sumcalc, bool hand)
		{
			string txtSql = "UPDATE ZRPCALCVO SET RSUM = :RSUM, RSUMCALC = :RSUMCALC, " +
				"EXPLAN = :EXPLAN, HAND = :HAND ";
			if (rpercent >= 0)
				txtSql += ", RPERCENT = :RPERCENT ";
			txtSql += 	@"WHERE CODE = :CODE";
			using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = txtSql;
					DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
					DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
					DB.AddParam(cmd, "RSUMCALC", DbType.Double).Value = sumcalc;
					DB.AddParam(cmd, "EXPLAN", DbType.String).Value = explan;
					DB.AddParam(cmd, "HAND", DbType.Int16).Value = hand ? 1 : 0;
					if (rpercent >= 0)
						DB.AddParam(cmd, "RPERCENT", DbType.Double).Value = rpercent;
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Obnovlenie zapisi v tablice ZRPCALCVO
		/// </summary>
		///<param name="code">Identifikator zapisi.</param>
		///<param name="rpercent">Procent.</param>
		///<param name="rsum">Summa.</param>
		///<param name="explan">Poiasnenie.</param>
		///<param name="sumcalc">Summa do vvoda v etom okne.</param>
		public void UpdateVo(long code, double rpercent, double rsum, string explan, double sumcalc)
		{
			string txtSql = "UPDATE ZRPCALCVO SET RSUM = :RSUM, RSUMCALC = :RSUMCALC, " +
				"EXPLAN = :EXPLAN ";
			if (rpercent >= 0)
				txtSql += ", RPERCENT = :RPERCENT ";
			txtSql += 	@"WHERE CODE = :CODE";
			using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = txtSql;
					DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
					DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
					DB.AddParam(cmd, "RSUMCALC", DbType.Double).Value = sumcalc;
					DB.AddParam(cmd, "EXPLAN", DbType.String).Value = explan;
					if (rpercent >= 0)
						DB.AddParam(cmd, "RPERCENT", DbType.Double).Value = rpercent;
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Obnovlenie zapisi v tablicu ZRPCALCVO
		/// </summary>
		///<param name="code">Identifikator zapisi.</param>
		///<param name="rpercent">Procent.</param>
		///<param name="rsum">Summa.</param>
		///<param name="rsum1">Summa kak piatidesiataja stroka v powerbilder
		///</param>
		///<param name="explan">Poiasnenie.</param>
		///<param name="sumcalc">Summa do vvoda v etom okne.</param>
		public void UpdateVo33(long code, double rpercent, double rsum, 
			string explan, double sumcalc, double rsum1)
		{
			string txtSql = "UPDATE ZRPCALCVO SET RSUM = :RSUM, RSUMCALC = :RSUMCALC, " +
				"EXPLAN = :EXPLAN, RSUM1 = :RSUM1 ";
			if (rpercent >= 0)
				txtSql += ", RPERCENT = :RPERCENT ";
			txtSql += 	@"WHERE CODE = :CODE";
			using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = txtSql;
					DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
					DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
					DB.AddParam(cmd, "RSUMCALC", DbType.Double).Value = sumcalc;
					DB.AddParam(cmd, "EXPLAN", DbType.String).Value = explan;
					DB.AddParam(cmd, "RSUM1", DbType.Double).Value = rsum1;
					if (rpercent >= 0)
						DB.AddParam(cmd, "RPERCENT", DbType.Double).Value = rpercent;
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Obnovlenie zapisi v tablicu ZRPCALCVO
		/// </summary>
		///<param name="code">Identifikator zapisi.</param>
		///<param name="rsum">Summa.</param>
		///<param name="explan">Poiasnenie.</param>
		public void UpdateVo(long code, double rsum, string explan)
		{
			using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"UPDATE ZRPCALCVO SET RSUM = :RSUM, EXPLAN = :EXPLAN WHERE CODE = :CODE";
					DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
					DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
					DB.AddParam(cmd, "EXPLAN", DbType.String).Value = explan;
					cmd.ExecuteNonQuery();
				}
			}
		}
		
		/// <summary>
		/// Obnovlenie zapisi v tablice ZRPCALCFUND
		/// </summary>
		///<param name="code">Identifikator zapisi.</param>
		///<param name="rsumcalc">Summa ojidaemoj na vvod vrachnuju.</param>
		///<param name="rsum">Summa.</param>
		///<param name="hand">Pole vvedeno vruchnuju ili net.</param>
		public void UpdateFund(long code, double rsumcalc, double rsum, bool hand)
		{
			using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = "UPDATE ZRPCALCFUND SET RSUM = :RSUM, EXTSUM = :EXTSUM, RSUMCALC = :RSUMCALC, " +
						"HAND = :HAND WHERE CODE = :CODE";
					DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
					DB.AddParam(cmd, "RSUM", DbType.Double).Value = Math.Round(rsum, 2);
					DB.AddParam(cmd, "EXTSUM", DbType.Double).Value = Math.Round(rsum, 3);
					DB.AddParam(cmd, "RSUMCALC", DbType.Double).Value = rsumcalc;
					DB.AddParam(cmd, "HAND", DbType.Int16).Value = hand ? 1 : 0;
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Obnovlenie zapisi v tablice ZRPCALCREST
		/// </summary>
		///<param name="code">Identifikator zapisi.</param>
		///<param name="rsum">Summa.</param>
		///<param name="hand">Pole vvedeno vruchnuju ili net.</param>
		public void UpdateRest(long code, double rsum, bool hand)
		{
			using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"UPDATE ZRPCALCREST SET RSUM = :RSUM, HAND = :HAND WHERE CODE = :CODE";
					DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
					DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
					DB.AddParam(cmd, "HAND", DbType.Int16).Value = hand ? 1 : 0;
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Obnovlenie summy zapisi v tablice ZRPCALCREST
		/// </summary>
		///<param name="code">Identifikator zapisi.</param>
		///<param name="rsum">Summa.</param>
		public void UpdateRest(long code, double rsum)
		{
			using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"UPDATE ZRPCALCREST SET RSUM = :RSUM WHERE CODE = :CODE";
					DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
					DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Udalenie stirok ZRPCALCVO
		/// </summary>
		///<param name="code">Kod zapisi v tablice</param>
		public void DeleteVo(long code)
		{
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"DELETE FROM ZRPCALCVO WHERE CODE = :CODE";
					DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Udalenie stroki ZRPCALCFUND
		/// </summary>
		///<param name="code">Kod zapisi v tablice</param>
		public void DeleteFund(long code)
		{
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"DELETE FROM ZRPCALCFUND WHERE CODE = :CODE";
					DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Vibor zapise za pred period s obedineniem v predelah odnogo otryta;
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtRp">Do kakogo vrjemeni smotret traty na otpusk</param>
		///<param name="part">Sekcija</param>
		///<param name="subpart">Pod sekcija</param>
		public System.Data.DataTable GetSumInPrevPeriodsEx(long person, DateTime dtRp, int part, int subpart)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					sb.Append(@"SELECT ZRPCALCVO.DT_RP,
                               SUM (CASE ZRPCALCVO.VO_TYPE WHEN 51 THEN  RSUM ELSE -1 * RSUM END) AS RSUM
                        FROM PHYSPERSONS, ZRPCALCVO, ZRPLISTENTERVO
                        WHERE PHYSPERSONS.CODE = :IDPERS
                          AND ZRPCALCVO.IDPERS = PHYSPERSONS.CODE
                          AND ZRPLISTENTERVO.FIRM = PHYSPERSONS.IDORG
                          AND ZRPCALCVO.DT_UP = :DT_UP
                          AND ZRPCALCVO.CDVO = ZRPLISTENTERVO.CDVO
                          AND ZRPLISTENTERVO.ENT_PART = :ENT_PART
                          AND ZRPLISTENTERVO.ENT_SUBPART = :ENT_SUBPART
                          AND ZRPCALCVO.DT_RP <> ZRPCALCVO.DT_UP
                        GROUP BY ZRPCALCVO.DT_RP ORDER BY ZRPCALCVO.DT_RP");
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = dtRp;
					DB.AddParam(cmd, "ENT_PART", DbType.Int32).Value = part;
					DB.AddParam(cmd, "ENT_SUBPART", DbType.Int32).Value = subpart;
					cmd.CommandText = sb.ToString();
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						tbl.Load(rdr);
					}
				}
			}
			return tbl;
		}

		/// <summary>
		/// Poluchit indexaciju za kakoj to period
		/// </summary>
		public System.Data.DataTable GetPrevMonthFund(long person, DateTime dtRp, string cdfds)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					sb.Append(@"SELECT DT_RP, DT_UP, Rsum, ExtSum, Rsum1, RPercent, RPERCENT1 FROM zrpcalcfund WHERE IDPERS = :IDPERS
                        AND CDFD IN (" + ToIdList(cdfds) + ") AND DT_UP = :DT_RP AND DT_RP <> DT_UP AND RSUM > 0");
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dtRp;
					cmd.CommandText = sb.ToString();
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						tbl.Load(rdr);
					}
				}
			}
			return tbl;
		}

		/// <summary>
		/// Poluchit indexaciju za kakoj to period
		/// </summary>
		public System.Data.DataTable GetOtherMonthFund(long person, 
			DateTime dtRp, string cdfds, int groupBy)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					if (groupBy == 1)
					{
						sb.Append(@"SELECT DT_UP FROM zrpcalcfund WHERE IDPERS = :IDPERS
                        AND CDFD IN (" + ToIdList(cdfds) + ") AND DT_RP = :DT_RP AND DT_RP <> DT_UP AND RSUM > 0 GROUP BY DT_UP ORDER BY DT_UP");
                        
					}
					else
					{
						sb.Append(@"SELECT DT_RP, DT_UP, Rsum, ExtSum, Rsum1, RPercent, RPERCENT1 FROM zrpcalcfund WHERE IDPERS = :IDPERS
                        AND CDFD IN (" + ToIdList(cdfds) + ") AND DT_RP = :DT_RP AND DT_RP <> DT_UP AND RSUM > 0");
					}
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dtRp;
					cmd.CommandText = sb.ToString();
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						tbl.Load(rdr);
					}
				}
			}
			return tbl;
		}

		/// <summary>
		/// Vibor zapisej za drugie periody s obedineniem istorii v odnom
		/// periode;
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtRp">Do kakogo vrjemeni smotret traty na otpusk.</param>
		///<param name="part">Sekcija</param>
		///<param name="subpart">Pod sekcija</param>
		public System.Data.DataTable GetSumInOtherPeriodsEx(long person, 
			DateTime dtRp, int part, int subpart)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					sb.Append(@"SELECT ZRPCALCVO.DT_UP, ZRPCALCVO.CDVO,
                               CASE ZRPCALCVO.VO_TYPE WHEN 51 THEN RSUM ELSE -1 * RSUM END AS RSUM, ZRPVO.NAME
                        FROM PHYSPERSONS, ZRPCALCVO, ZRPLISTENTERVO, ZRPVO 
                        WHERE PHYSPERSONS.CODE = :IDPERS 
                          AND ZRPCALCVO.CDVO = ZRPVO.CODE
                          AND ZRPCALCVO.IDPERS = PHYSPERSONS.CODE
                          AND ZRPLISTENTERVO.FIRM = PHYSPERSONS.IDORG
                          AND ZRPCALCVO.DT_RP = :DT_RP
                          AND ZRPCALCVO.DT_RP <> ZRPCALCVO.DT_UP 
                          AND ZRPCALCVO.CDVO = ZRPLISTENTERVO.CDVO
                          AND ZRPLISTENTERVO.ENT_PART = :ENT_PART 
                          AND ZRPLISTENTERVO.ENT_SUBPART = :ENT_SUBPART");
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dtRp;
					DB.AddParam(cmd, "ENT_PART", DbType.Int32).Value = part;
					DB.AddParam(cmd, "ENT_SUBPART", DbType.Int32).Value = subpart;
					cmd.CommandText = sb.ToString();
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						tbl.Load(rdr);
					}
				}
			}
			return tbl;
		}

		/// <summary>
		/// Dannye po zapisi v drugom periode
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtRpT">Period raboty (kalendarnogo otpuska).</param>
		///<param name="dtRp">Period raboty.</param>
		///<param name="cdvo">Kod statji.</param>
		public System.Data.DataTable GetVoInPeriods(long person, DateTime dtRpT,
			DateTime dtRp, int cdvo)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					sb.Append(@"SELECT CODE, DT_RP, DT_UP, RPERCENT, RSUM, RSUMCALC, RSUMPRIVILAGE,
                               RSUM1, RSUM2, HAND, CODEPOSTVO
                        FROM ZRPCALCVO
                        WHERE IDPERS = :IDPERS
                          AND DT_RP = :DT_RPT AND DT_UP = :DT_RP AND CDVO = :CDVO");
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_RPT", DbType.DateTime).Value = dtRpT;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dtRp;
					DB.AddParam(cmd, "CDVO", DbType.Int64).Value = cdvo;
					cmd.CommandText = sb.ToString();
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						tbl.Load(rdr);
					}
				}
			}
			return tbl;
		}

		/// <summary>
		/// Dannye po zapisi v tekuschem periode
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtRp">Period raboty.</param>
		///<param name="cdvo">Kod statji.</param>
		public System.Data.DataTable GetVoOnPeriods(long person, DateTime dtRp, int cdvo)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					sb.Append(@"SELECT CODE, DT_RP, DT_UP, RPERCENT, RSUM, RSUMCALC, RSUMPRIVILAGE,
                               RSUM1, RSUM2, HAND, CODEPOSTVO
                        FROM ZRPCALCVO
                        WHERE IDPERS = :IDPERS
                          AND DT_UP = :DT_RP AND CDVO = :CDVO");
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dtRp;
					DB.AddParam(cmd, "CDVO", DbType.Int64).Value = cdvo;
					cmd.CommandText = sb.ToString();
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						tbl.Load(rdr);
					}
				}
			}
			return tbl;
		}

		/// <summary>
		/// Proverka est li zapis ruchnaia
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtRp">Period raboty.</param>
		///<param name="dtUp">Data rachoty.</param>
		///<param name="cdvo">Kod statji.</param>
		///<returns>Est li zapis ruchnaia?</returns>
		public bool IsHandRecord(long person, DateTime dtRp, DateTime dtUp, 
			int cdvo)
		{
			bool retVal = false;
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"SELECT COUNT(*) FROM ZRPCALCVO WHERE IDPERS = :IDPERS
                                          AND DT_RP = :DT_RP AND DT_UP = :DT_UP AND CDVO = :CDVO AND HAND = 1";
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dtRp;
					DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = dtUp;
					DB.AddParam(cmd, "CDVO", DbType.Int64).Value = cdvo;
					object val = cmd.ExecuteScalar();
					if (val != null && val != DBNull.Value)
						retVal = Convert.ToInt64(val) > 0;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Proverka est li zapisj ruchnaia dlja odnogo otrutija
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtRp">Period raboty.</param>
		///<param name="dtUp">Data rachoty.</param>
		///<param name="cdfd">Kod statji.</param>
		///<param name="param">Parametr opredeljajushij est li uslovie</param>
		///<returns>Est li zapis ruchnaia?</returns>
		public bool IsHandRecordFund(long person, DateTime dtRp, 
			DateTime dtUp, int cdfd, int param = 0)
		{
			bool retVal = false;
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"SELECT COUNT(*) FROM ZRPCALCFUND WHERE IDPERS = :IDPERS
                                          AND DT_RP = :DT_RP AND DT_UP = :DT_UP AND CDFD = :CDFD AND HAND = 1 ";
					if (param == -1)	// esli est index s ocen minusovoj
						cmd.CommandText += " AND RSUM < 0";
					if (param == 1)		// esli est index s znakom +
						cmd.CommandText += " AND RSUM > 0";
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dtRp;
					DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = dtUp;
					DB.AddParam(cmd, "CDFD", DbType.Int64).Value = cdfd;
					object val = cmd.ExecuteScalar();
					if (val != null && val != DBNull.Value)
						retVal = Convert.ToInt64(val) > 0;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Vidaet vibrannye statji i summi za period
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtUp">Za kakoj period smotret rascheti.</param>
		public System.Data.DataTable GetCalculationsForPeriod(long person, DateTime dtUp)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					sb.Append(@"SELECT C.CODE, C.IDPERS, C.DT_RP, C.DT_UP, C.VO_TYPE, C.CDVO, C.DT_BEG, C.DT_END,
                               C.DAYS, C.HOURS, C.RPERCENT, C.RSUM, C.NEXTMONTH, C.DT_BEGNEXT, C.DT_ENDNEXT, C.HAND, C.ASSOCIATED,
                               C.CLASSVO, C.EXPLAN, C.TMPDAYS, C.TMPHOURS, C.STATUSIMPORT, C.NUMMEDCERTIF, C.CODEPOSTVO, C.BOARD, C.CDMETHOD
                        FROM PHYSPERSONS P, ZRPCALCVO C, ZRPVO V
                        WHERE P.CODE = :IDPERS 
                          AND C.IDPERS = P.CODE
                          AND V.FIRM = P.IDORG
                          AND C.DT_UP = :DT_UP
                          AND C.VO_TYPE <> " + ((int)PayInterface.Envr.VO_TYPE.VO_REST).ToString() + @"
                          AND C.CDVO = V.CODE
                        ORDER BY C.VO_TYPE, V.SORTCODE");
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = dtUp;
					cmd.CommandText = sb.ToString();
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						tbl.Load(rdr);
					}
				}
			}
			return tbl;
		}
		
		/// <summary>
		/// Vibirajet summu za tekuschij mesjac i harakterom ruchnaia statja
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtRp">Period raboty.</param>
		///<param name="cdvo">Kod statji.</param>
		public System.Data.DataTable GetSumCalcEV(long person, DateTime dtRp, int cdvo) 
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					sb.Append(@"SELECT SUM (RSUM) AS RSUM, SUM (RSUMCALC) AS RSUMCALC
                        FROM ZRPCALCVO WHERE IDPERS = :IDPERS AND DT_RP = :DT_RP AND CDVO = :CDVO");
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dtRp;
					DB.AddParam(cmd, "CDVO", DbType.Int64).Value = cdvo;
					cmd.CommandText = sb.ToString();
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						tbl.Load(rdr);
					}
				}
			}
			return tbl;
		}

		/// <summary>
		/// Vibotka summoj po sekcii i podsekcii
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtRp">Period raboty.</param>
		///<param name="dtUp">Data rachoty.</param>
		///<param name="part">Sekcija</param>
		///<param name="subpart">Pod sekcija</param>
		public double GetSumFond(long person, DateTime dtRp, 
			DateTime dtUp, int part, int subpart)
		{
			double retVal = 0;
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"SELECT SUM(RSUM) AS RSUM
                               FROM PHYSPERSONS, ZRPCALCVO, ZRPLISTENTERVO
                               WHERE PHYSPERSONS.CODE = :IDPERS
                                 AND ZRPCALCVO.IDPERS = PHYSPERSONS.CODE
                                 AND ZRPCALCVO.DT_RP = :DT_RP
                                 AND ZRPCALCVO.DT_UP = :DT_UP
                                 AND ZRPLISTENTERVO.FIRM = PHYSPERSONS.IDORG
                                 AND ZRPLISTENTERVO.ENT_PART = :ENT_PART
                                 AND ZRPLISTENTERVO.ENT_SUBPART = :ENT_SUBPART
                                 AND ZRPCALCVO.CDVO = ZRPLISTENTERVO.CDVO";
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dtRp;
					DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = dtUp;
					DB.AddParam(cmd, "ENT_PART", DbType.Int32).Value = part;
					DB.AddParam(cmd, "ENT_SUBPART", DbType.Int32).Value = subpart;
					object val = cmd.ExecuteScalar();
					if (val != null && val != DBNull.Value)
						retVal = Convert.ToDouble(val);
				}
			}
			return retVal;
		}

		/// <summary>
		/// Dannye po indexacii
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtRp">Period raboty.</param>
		///<param name="dtUp">Data rachoty.</param>
		///<param name="cdfd">Kod fonda.</param>
		public System.Data.DataTable GetFondInPeriods(long person, 
			DateTime dtRp, DateTime dtUp, int cdfd)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					sb.Append(@"SELECT CODE, DT_RP, RPERCENT, RSUM, RSUMCALC, RSUM1, EXTSUM, RPERCENT1,
                               RSUM AS RRSUM, RSUMCALC AS RRSUMCALC, RSUM1 AS RRSUM1
                               FROM ZRPCALCFUND
                               WHERE IDPERS = :IDPERS
                                 AND DT_RP = :DT_RP
                                 AND DT_UP = :DT_UP
                                 AND CDFD = :CDFD");
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dtRp;
					DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = dtUp;
					DB.AddParam(cmd, "CDFD", DbType.Int64).Value = cdfd;
					cmd.CommandText = sb.ToString();
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						tbl.Load(rdr);
					}
				}
			}
			return tbl;
		}

		/// <summary>
		/// Dannye po kakomu to fondu za period za vse mesjacy
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtUp">Data rachoty.</param>
		///<param name="cdfd">Kod fonda.</param>
		///<param name="calcPeriod">Do kakogo mesjaca.</param>
		public System.Data.DataTable GetFondInPeriods(long person, 
			DateTime dtUp, int cdfd, DateTime calcPeriod)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					sb.Append(@"SELECT CODE, DT_RP, RPERCENT, RSUM, RSUMCALC, RSUM1, EXTSUM, RPERCENT1,
                               RSUM AS RRSUM, RSUMCALC AS RRSUMCALC, RSUM1 AS RRSUM1
                               FROM ZRPCALCFUND
                               WHERE IDPERS = :IDPERS
                                 AND DT_UP = :DT_UP
                                 AND CDFD = :CDFD
                                 AND DT_RP <= :DT_RP");
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = dtUp;
					DB.AddParam(cmd, "CDFD", DbType.Int64).Value = cdfd;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = calcPeriod;
					cmd.CommandText = sb.ToString();
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						tbl.Load(rdr);
					}
				}
			}
			return tbl;
		}

		/// <summary>
		/// Vibor zapisi
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="voType">Tip vyplaty ili udergzhanija</param>	
		///<param name="dtRp">Data raboty pofizicheskogo lica.</param>
		///<param name="dtUp">Mesiac viplati rozrahunky</param>	 
		///<param name="cdvo">Kod vyplaty ili udergzhanija v klassifikatore
		/// ZRPVO.</param>
		///<param name="days">Kol-vo otrabotannyh dnej</param>
		///<param name="hours">Kol-vo otrabotannyh chasov</param>
		///<param name="rpercent">Procent vypolneniia normy.</param>
		///<param name="rsum">Summa</param>
		///<param name="hand">Pole vvedeno vruchnuju ili net</param>
		///<param name="explan">Poiasnenie</param>
		///<param name="sumcalc">Summa do vvoda v etom okne</param>
		///<param name="privilage">Summa viplat kotoryh uchitivajutsia do
		/// OREPu ili udergzhaniiam</param> 
		///<param name="rsumprivilage">Summa posle OREPu s uchotom
		/// pravitelstvennouj srediej zarplaty</param>
		///<param name="rsum1">Summa kak piatidesiataja stroka v powerbilder
		///</param>
		///<param name="rsum2">Summa kak shestidesiataja stroka v
		/// powerbilder</param>
		///<param name="isstorno">Priznak kotoryj pokazyvajet chto eto
		/// storniruemaja zapis</param>
		///<param name="idpost">Identifikator stroki vernogo tabelia</param>
		///<param name="board">Identifikator kak strokij tabelia tak i
		/// virukovki za mesys</param>
		///<param name="plandays">Planovoe kol-vo otrabotannyh dnej</param>
		///<param name="planhours">Planovoe kol-vo otrabotannyh chasov
		///</param>
		///<param name="planrevenue">Planovaja virucika</param>
		///<param name="dtPay">Planovaja data vypolnenija vyplaty</param>
		///<param name="cdmethod">Kod metodu rozrahunky</param>
		///<param name="intt">Flag raschetnoj informacii</param>
		public bool ContainsVo(long person, int voType,
			DateTime dtRp, DateTime dtUp, int cdvo, int days,
			double hours, double rpercent, double rsum, bool hand,
			string explan, double sumcalc, int privilage, double rsumprivilage,
			double rsum1, double rsum2, int isstorno, int idpost, int board,
			int plandays, double planhours, double planrevenue,
			DateTime dtPay, int cdmethod, int intt)
		{
			bool retVal = false;
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"Select Count(*) from ZRPCALCVO
                        where IDPERS = :IDPERS 
                        AND VO_TYPE = :VO_TYPE 
                        AND DT_RP = :DT_RP 
                        AND DT_UP = :DT_UP
                        AND RSUM = :RSUM 
                        AND CDMETHOD = :CDMETHOD 
                        AND STORNOREC = :STORNOREC
                        AND RSUMCALC = :RSUMCALC 
                        AND RSUM2 = :RSUM2                       
";
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "VO_TYPE", DbType.Int32).Value = voType;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dtRp;
					DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = dtUp;
					DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
					DB.AddParam(cmd, "RSUMCALC", DbType.Double).Value = sumcalc;
					DB.AddParam(cmd, "RSUM2", DbType.Double).Value = rsum2;
					DB.AddParam(cmd, "STORNOREC", DbType.Int64).Value = isstorno;
					DB.AddParam(cmd, "CDMETHOD", DbType.Int32).Value = cdmethod;
					try
					{
						object val = cmd.ExecuteScalar();
						if (val != null && val != DBNull.Value)
							retVal = Convert.ToInt64(val) > 0;
					}
					catch
					{
						throw;
					}
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// Info po gruppe HB
		/// </summary>
		///<param name="firm">Organisacija</param>
		///<returns>Infa po gruppam</returns>
		public System.Data.DataTable GetHBSeniority(long firm)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					sb.Append(@"SELECT ZRPHBSENIORITY.CODE, ZRPHBSENIORITY.NUM, ZRPHBSENIORITY.NAME,
                                      ZRPHBSENPERIODS.CNT_MONTH, ZRPHBSENPERIODS.RPERCENT, ZRPHBSENPERIODS.DT_BEG
                               FROM ZRPHBSENIORITY, ZRPHBSENPERIODS
                               WHERE ZRPHBSENIORITY.FIRM = :FIRM
                               AND ZRPHBSENIORITY.NUM = ZRPHBSENPERIODS.SENIORITY");
					DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
					cmd.CommandText = sb.ToString();
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						tbl.Load(rdr);
					}
				}
			}
			return tbl;
		}

		/// <summary>
		/// Est li etot den pervij rabochij v etom graphike
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtRp">Data raboty.</param>
		///<param name="graphic">Graphik.</param>
		public bool IsFirstWorkDay(long person, DateTime dtRp, int graphic)
		{
			bool retVal = false;
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"SELECT count(*)
                                    FROM PHYSPERSONS, ZRPBOARD, ZRPHBGRAPHICPLAN
                                    WHERE PHYSPERSONS.CODE = :IDPERS
                                      and ZRPBOARD.IDPERS = PHYSPERSONS.CODE
                                      and ZRPBOARD.DT_RP = :DT_RP
                                      and ZRPBOARD.GRAPHIC = :GRAPHIC
                                      and ZRPHBGRAPHICPLAN.FIRM = PHYSPERSONS.IDORG
                                      and ZRPHBGRAPHICPLAN.DT_RP = ZRPBOARD.DT_RP
                                      and ZRPHBGRAPHICPLAN.GRAPHIC = ZRPBOARD.GRAPHIC
                                      and ZRPBOARD.DAYS = ZRPHBGRAPHICPLAN.DAYS
                                      and ZRPBOARD.HOURS = ZRPHBGRAPHICPLAN.HOURS";
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dtRp;
					DB.AddParam(cmd, "GRAPHIC", DbType.Int32).Value = graphic;
					object val = cmd.ExecuteScalar();
					if (val != null && val != DBNull.Value)
						retVal = Convert.ToInt32(val) > 0;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Zapisi statej s datoj okonchanija za period
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="cdvos">Kod trebujemoj viplati</param>
		///<param name="period">Period za kakoj smotret</param>
		public System.Data.DataTable GetRecVoOnEndDate(long person, List<int> cdvos, 
			DateTime period)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			string strCdvo = string.Empty;
			foreach (int id in cdvos)
			{
				if (string.IsNullOrEmpty(strCdvo))
					strCdvo = id.ToString(CultureInfo.InvariantCulture);
				else
					strCdvo = strCdvo + "," + id.ToString();
			}
			if (string.IsNullOrEmpty(strCdvo))
				return tbl;

			string txtSql = @"select CODE, DT_RP, DT_UP, DT_BEG, DT_END, DT_BEGNEXT, DT_ENDNEXT,
                           DAYS, HOURS, RPERCENT, RSUM, RSUM1, RSUM2, CODEGROUP, ASSOCIATED, RSUM20 
                    from ZRPCALCVO
                    where IDPERS = :IDPERS and DT_END = :DT_END and CDVO in (" + strCdvo + ")";

			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					sb.Append(txtSql);
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = period;
					cmd.CommandText = sb.ToString();
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						tbl.Load(rdr);
					}
				}
			}
			return tbl;
		}

		/// <summary>
		/// Zapisi statej s datoj okonchanija za period v neskolkih gruppah
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="codegroup">Gruppa zapisej</param>
		public System.Data.DataTable GetRecVoOnEndDateGrp(long person, long codegroup)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					sb.Append(@"select CODE, CDVO, DT_RP, DT_UP, DT_BEG, DT_END, DT_BEGNEXT, DT_ENDNEXT,
                           DAYS, HOURS, RPERCENT, RSUM, RSUM1, RSUM2, CODEGROUP, ASSOCIATED
                    from ZRPCALCVO
                    where IDPERS = :IDPERS and CODEGROUP = :CODEGROUP and CODEGROUP <> 0");
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "CODEGROUP", DbType.Int64).Value = codegroup;
					cmd.CommandText = sb.ToString();
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						tbl.Load(rdr);
					}
				}
			}
			return tbl;
		}

		/// <summary>
		/// Zapis premii so vzgljadom v otrabotannoe vremia za mesiac
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dt_pr">Data zapisi premii</param>
		///<param name="part">Sekcija</param>
		///<param name="subpart">Pod sekcija</param>
		public System.Data.DataTable GetPremiumListVoPeriod(long person, DateTime dt_pr, 
			int part, int subpart)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			ZvData.DB.FillTableNC(tbl, @"select C.*
                    from ZRPCALCVO C, ZRPLISTENTERVO E
                    where C.IDPERS = :IDPERS and
                          C.DT_RP = :DT_PR and 
                          C.CDVO = E.CDVO and
                          E.ENT_PART = :ENT_PART and
                          E.ENT_SUBPART = :ENT_SUBPART and
                          C.DT_ENDNEXT is not null and
                          C.CDMETHOD in (6, 26, 27, 134) ", new object[] {
																						  "IDPERS", person,
																						  "ENT_PART", part,
																						  "ENT_SUBPART", subpart,
																						  "DT_PR", dt_pr});
			return tbl;
		}

		/// <summary>
		/// Sumi za period sgruppirovannye
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtBeg">Data rascheta s kakoj</param>
		///<param name="dtEnd">Data rascheta s kakoj</param>
		///<param name="part">Sekcija</param>
		///<param name="subpart">Pod sekcija</param>
		///<param name="periodType">Rp ili up</param>
		///<param name="exclusionCdVo">Isklucheniia statej</param>
		public System.Data.DataTable GetSumListVoPeriod(long person, DateTime dtBeg, 
			DateTime dtEnd, int part, int subpart, bool periodType, int[] exclusionCdVo)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			string txtSql;
			if (periodType)
			{
				txtSql = @"SELECT C.DT_UP AS PERIOD, SUM(C.RSUM) AS RSUM
                        FROM ZRPCALCVO C, ZRPLISTENTERVO E
                        WHERE C.IDPERS = :IDPERS
                          AND C.DT_UP >= :DT_BEG
                          AND C.DT_UP <= :DT_END
                          AND C.CDVO = E.CDVO
                          AND E.ENT_PART = :ENT_PART
                          AND E.ENT_SUBPART = :ENT_SUBPART
                          AND C.ASSOCIATED <> :CODEGROUP
                          AND not(C.DT_ENDNEXT is not null and C.CDMETHOD in (6, 26, 27, 134))";
			}
			else
			{
				txtSql = @"SELECT C.DT_RP AS PERIOD, SUM(C.RSUM) AS RSUM
                        FROM ZRPCALCVO C, ZRPLISTENTERVO E
                        WHERE C.IDPERS = :IDPERS
                          AND C.DT_RP >= :DT_BEG
                          AND C.DT_RP <= :DT_END
                          AND C.CDVO = E.CDVO
                          AND E.ENT_PART = :ENT_PART
                          AND E.ENT_SUBPART = :ENT_SUBPART";
			}
			if (exclusionCdVo != null)
			{
				foreach (var id in exclusionCdVo)
				{
					txtSql = txtSql + " AND C.CDVO <> " + id.ToString();
				}
			}
			if (periodType)
				txtSql += " GROUP BY C.DT_UP ORDER BY C.DT_UP ";
			else
				txtSql += " GROUP BY C.DT_RP ORDER BY C.DT_RP ";
			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					sb.Append(txtSql);
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = dtBeg;
					DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = dtEnd;
					DB.AddParam(cmd, "ENT_PART", DbType.Int32).Value = part;
					DB.AddParam(cmd, "ENT_SUBPART", DbType.Int32).Value = subpart;
					if (periodType)
					{
						DB.AddParam(cmd, "CODEGROUP", DbType.Int32).Value = -1;
					}
					cmd.CommandText = sb.ToString();
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						tbl.Load(rdr);
					}
				}
			}
			return tbl;
		}

		/// <summary>
		/// Sumi + namy za period sgruppirovannye
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtBeg">Data rascheta s kakoj</param>
		///<param name="dtEnd">Data rascheta s kakoj</param>
		///<param name="part">Sekcija</param>
		///<param name="subpart">Pod sekcija</param>
		public System.Data.DataTable GetSumListVoNamePeriod(long person, DateTime dtBeg, DateTime dtEnd, 
			int part, int subpart)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			string txtSql = @"SELECT V.NAME AS NAME, C.DT_UP AS PERIOD, C.RSUM AS RSUM, C.CDVO AS CDVO
                        FROM ZRPCALCVO C JOIN ZRPVO V ON V.CODE = C.CDVO, ZRPLISTENTERVO E
                        WHERE C.IDPERS = :IDPERS
                          AND C.DT_UP >= :DT_BEG
                          AND C.DT_UP <= :DT_END
                          AND C.CDVO = E.CDVO
                          AND E.ENT_PART = :ENT_PART
                          AND E.ENT_SUBPART = :ENT_SUBPART";
			StringBuilder sb = new StringBuilder();
			try
			{
				using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
				{
					using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
					{
						sb.Append(txtSql);
						DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
						DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = dtBeg;
						DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = dtEnd;
						DB.AddParam(cmd, "ENT_PART", DbType.Int32).Value = part;
						DB.AddParam(cmd, "ENT_SUBPART", DbType.Int32).Value = subpart;
						cmd.CommandText = sb.ToString();
						using (DbDataReader rdr = cmd.ExecuteReader())
						{
							tbl.Load(rdr);
						}
					}
				}
			}
			catch
			{
				throw;
				
			}
			return tbl;
		}

		/// <summary>
		/// Summu zapisi za period
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtBeg">Data rascheta s kakoj</param>
		///<param name="dtEnd">Data rascheta s kakoj</param>
		///<param name="part">Sekcija</param>
		///<param name="subpart">Pod sekcija</param>
		public System.Data.DataTable GetSumListVos(long person, DateTime dtBeg, DateTime dtEnd, 
			int part, int subpart)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					sb.Append(@"SELECT C.DT_UP AS PERIOD, C.CDVO, C.RSUM
                    FROM ZRPCALCVO C, ZRPLISTENTERVO E
                    WHERE C.IDPERS = :IDPERS
                      AND C.DT_UP >= :DT_BEG
                      AND C.DT_UP <= :DT_END
                      AND C.CDVO = E.CDVO
                      AND E.ENT_PART = :ENT_PART
                      AND E.ENT_SUBPART = :ENT_SUBPART
                      AND C.ASSOCIATED <> :CODEGROUP
                    ORDER BY C.DT_UP");
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = dtBeg;
					DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = dtEnd;
					DB.AddParam(cmd, "ENT_PART", DbType.Int32).Value = part;
					DB.AddParam(cmd, "ENT_SUBPART", DbType.Int32).Value = subpart;
					DB.AddParam(cmd, "CODEGROUP", DbType.Int32).Value = -1;
					cmd.CommandText = sb.ToString();
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						tbl.Load(rdr);
					}
				}
			}
			return tbl;
		}

		/// <summary>
		/// Zajavlenija na lgotnuju pensiju
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="date">Data raschtota</param>
		///<returns>Sesja lgot</returns>
		public System.Data.DataTable GetLicHistoryOnPeriod(long person, DateTime date)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					sb.Append(@"SELECT * FROM ZRPLICHISTORY
                           WHERE IDPERS = :IDPERS
                             AND DT_RP = :DT_BEG");
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = date;
					cmd.CommandText = sb.ToString();
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						tbl.Load(rdr);
					}
				}
			}
			return tbl;
		}

		/// <summary>
		/// Istorija izmenenija jokladov
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtBeg">Data rascheta s kakoj</param>
		///<param name="dtEnd">Data rascheta s kakoj</param>
		///<returns>Sesja lgot</returns>
		public System.Data.DataTable GetSalaryOnPeriod(long person, 
			DateTime dtBeg, DateTime dtEnd)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					sb.Append(@"SELECT DT_RP AS PERIOD, SALARY AS RSUM
                           FROM ZRPLICHISTORY
                           WHERE IDPERS = :IDPERS
                             AND DT_RP >= :DT_BEG
                             AND DT_RP <= :DT_END
                           ORDER BY SALARY, DT_RP");
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = dtBeg;
					DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = dtEnd;
					cmd.CommandText = sb.ToString();
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						tbl.Load(rdr);
					}
				}
			}
			return tbl;
		}

		/// <summary>
		/// Proverka est li odna zapis kakoj to storno
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="codeM">Kod mastero-zapisi</param>
		///<param name="codeD">Kod detali-zapisi</param>
		///<param name="codeS">Kod stornirujushej-zapisi</param>
		///<param name="dt_Up">Data rascha</param>
		///<param name="dt_Rp">Data raboty</param>
		///<param name="dtBeg">Data nachala stornirovanija</param>
		///<param name="dtEnd">Data konca stornirovanija</param>
		public int GetCodeStorno(long person, long codeM, long codeD,
			long codeS, DateTime dt_Up, DateTime dt_Rp,
			DateTime dtBeg, DateTime dtEnd)
		{
			int retVal = 0;
			try
			{
                using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
				{
					using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
					{
						cmd.CommandText = @"SELECT ZRPCALCSTORNO.CODE FROM ZRPCALCSTORNO " +
							" INNER JOIN ZRPCALCVO ON ZRPCALCSTORNO.CD_MASTER=ZRPCALCVO.CODE WHERE 1=1 ";
						if (person != 0)
						{
							cmd.CommandText += " AND ZRPCALCVO.IDPERS = :IDPERS ";
							DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
						}
						if (codeM != 0)
						{
							cmd.CommandText += " AND ZRPCALCSTORNO.CD_MASTER = :CD_MASTER ";
							DB.AddParam(cmd, "CD_MASTER", DbType.Int64).Value = codeM;
						}
						if (codeD != 0)
						{
							cmd.CommandText += " AND ZRPCALCSTORNO.CD_DETAIL = :CD_DETAIL ";
							DB.AddParam(cmd, "CD_DETAIL", DbType.Int64).Value = codeD;
						}
						if (codeS != 0)
						{
							cmd.CommandText += " AND ZRPCALCSTORNO.CD_STORNO = :CD_STORNO ";
							DB.AddParam(cmd, "CD_STORNO", DbType.Int64).Value = codeS;
						}
						if (dt_Up != DateTime.MinValue)
						{
							cmd.CommandText += " AND ZRPCALCVO.DT_UP = :DT_UP";
							DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = dt_Up;
						}
						if (dt_Rp != DateTime.MinValue)
						{
							cmd.CommandText += " AND ZRPCALCVO.DT_RP = :DT_RP";
							DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_Rp;
						}
						if (dtBeg != DateTime.MinValue)
						{
							cmd.CommandText += " AND ZRPCALCSTORNO.DT_BEG = :DT_BEG";
							DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = dtBeg;
						}
						if (dtEnd != DateTime.MinValue)
						{
							cmd.CommandText += " AND ZRPCALCSTORNO.DT_END = :DT_END";
							DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = dtEnd;
						}
						object val = cmd.ExecuteScalar();
						if (val != null && val != DBNull.Value)
							retVal = Convert.ToInt32(val);
					}
				}
			}
			catch (Exception)
			{
				throw;
			}
			return retVal;
		}

		/// <summary>
		/// Estj li u zapisi storno
		/// </summary>
		///<param name="code">Kod zapisi</param>
		///<param name="type">Tip statji library</param>
		///<returns>Est ili net?</returns>
		public bool IsStornoRecord(long code, PayInterface.Envr.TYPE_STORNO_REC type)
		{
			bool retVal = false;
			string txtSql = "CD_STORNO";
			if (type == PayInterface.Envr.TYPE_STORNO_REC.MASTER)
				txtSql = "CD_MASTER";
			else if (type == PayInterface.Envr.TYPE_STORNO_REC.DETAIL)
				txtSql = "CD_DETAIL";
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"SELECT COUNT(*) FROM ZRPCALCSTORNO WHERE CD_MASTER<>0 AND " + txtSql + " = :CODE";
					DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
					object val = cmd.ExecuteScalar();
					if (val != null && val != DBNull.Value)
						retVal = Convert.ToInt64(val) > 0;
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// Estj li u zapisi storno
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="codeM">Kod mastero-zapisi</param>
		///<param name="codeD">Kod detali-zapisi</param>
		///<param name="codeS">Kod udalennoj zapisi</param>
		///<param name="dtBeg">Data nachala udalenija</param>
		///<param name="dtEnd">Data konca udalenija</param>
		///<returns>Est ili net?</returns>
		public bool IsStornoRecord(long person, long codeM, long codeD, long codeS,
			DateTime dtBeg, DateTime dtEnd)
		{
			bool retVal = false;
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"SELECT COUNT(*) FROM ZRPCALCSTORNO " +
						" INNER JOIN ZRPCALCVO ON ZRPCALCSTORNO.CD_MASTER=ZRPCALCVO.CODE WHERE 1=1 ";
					if (person != 0)
					{
						cmd.CommandText += " AND ZRPCALCVO.IDPERS = :IDPERS ";
						DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					}
					if (codeM != 0)
					{
						cmd.CommandText += " AND ZRPCALCSTORNO.CD_MASTER = :CD_MASTER ";
						DB.AddParam(cmd, "CD_MASTER", DbType.Int64).Value = codeM;
					}
					if (codeD != 0)
					{
						cmd.CommandText += " AND ZRPCALCSTORNO.CD_DETAIL = :CD_DETAIL ";
						DB.AddParam(cmd, "CD_DETAIL", DbType.Int64).Value = codeD;
					}
					if (codeS != 0)
					{
						cmd.CommandText += " AND ZRPCALCSTORNO.CD_STORNO = :CD_STORNO ";
						DB.AddParam(cmd, "CD_STORNO", DbType.Int64).Value = codeS;
					}
					if (dtBeg != DateTime.MinValue)
					{
						cmd.CommandText += " AND ZRPCALCSTORNO.DT_BEG = :DT_BEG";
						DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = dtBeg;
					}
					if (dtEnd != DateTime.MinValue)
					{
						cmd.CommandText += " AND ZRPCALCSTORNO.DT_END = :DT_END";
						DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = dtEnd;
					}
					object val = cmd.ExecuteScalar();
					if (val != null && val != DBNull.Value)
						retVal = Convert.ToInt64(val) > 0;
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// Estj li u zapisi storno
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="codeM">Kod mastero-zapisi</param>
		///<param name="codeD">Kod detali-zapisi</param>
		///<param name="codeS">Kod udalennoj zapisi</param>
		///<param name="dtBeg">Data nachala udalenija</param>
		///<returns>Est ili net?</returns>
		public bool IsStornoRecord(long person, long codeM, long codeD,
			long codeS, DateTime dtBeg)
		{
			bool retVal = false;
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"SELECT COUNT(*) FROM ZRPCALCSTORNO " +
						" INNER JOIN ZRPCALCVO ON ZRPCALCSTORNO.CD_MASTER=ZRPCALCVO.CODE WHERE 1=1 ";
					if (person != 0)
					{
						cmd.CommandText += " AND ZRPCALCVO.IDPERS = :IDPERS ";
						DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					}
					if (codeM != 0)
					{
						cmd.CommandText += " AND ZRPCALCSTORNO.CD_MASTER = :CD_MASTER ";
						DB.AddParam(cmd, "CD_MASTER", DbType.Int64).Value = codeM;
					}
					if (codeD != 0)
					{
						cmd.CommandText += " AND ZRPCALCSTORNO.CD_DETAIL = :CD_DETAIL ";
						DB.AddParam(cmd, "CD_DETAIL", DbType.Int64).Value = codeD;
					}
					if (codeS != 0)
					{
						cmd.CommandText += " AND ZRPCALCSTORNO.CD_STORNO = :CD_STORNO ";
						DB.AddParam(cmd, "CD_STORNO", DbType.Int64).Value = codeS;
					}
					if (dtBeg != DateTime.MinValue && dtBeg != DateTime.MaxValue)
					{
						cmd.CommandText += " AND ZRPCALCSTORNO.DT_BEG <= :DT_BEG AND ZRPCALCSTORNO.DT_END >= :DT_BEG";
						DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = dtBeg;
					}
					object val = cmd.ExecuteScalar();
					if (val != null && val != DBNull.Value)
						retVal = Convert.ToInt64(val) > 0;
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// Estj li u zapisi storno v periode
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="codeM">Kod mastero-zapisi</param>
		///<param name="codeD">Kod detali-zapisi</param>
		///<param name="codeS">Kod udalennoj zapisi</param>
		///<param name="dtBeg">Data nachala udalenija</param>
		///<param name="dtEnd">Data konca udalenija</param>
		///<returns>Est ili net?</returns>
		public bool IsStornoRecordPer(long person, 
			long codeM, long codeD, long codeS, DateTime dtBeg, DateTime dtEnd) 
		{
			bool retVal = false;
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"SELECT COUNT(*) FROM ZRPCALCSTORNO " +
						" INNER JOIN ZRPCALCVO ON ZRPCALCSTORNO.CD_MASTER=ZRPCALCVO.CODE WHERE 1=1 ";
					if (person != 0)
					{
						cmd.CommandText += " AND ZRPCALCVO.IDPERS = :IDPERS ";
						DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					}
					if (codeM != 0)
					{
						cmd.CommandText += " AND ZRPCALCSTORNO.CD_MASTER = :CD_MASTER ";
						DB.AddParam(cmd, "CD_MASTER", DbType.Int64).Value = codeM;
					}
					if (codeD != 0)
					{
						cmd.CommandText += " AND ZRPCALCSTORNO.CD_DETAIL = :CD_DETAIL ";
						DB.AddParam(cmd, "CD_DETAIL", DbType.Int64).Value = codeD;
					}
					if (codeS != 0)
					{
						cmd.CommandText += " AND ZRPCALCSTORNO.CD_STORNO = :CD_STORNO ";
						DB.AddParam(cmd, "CD_STORNO", DbType.Int64).Value = codeS;
					}
					if (dtBeg != DateTime.MinValue && dtBeg != DateTime.MaxValue)
					{
						cmd.CommandText += " AND ZRPCALCSTORNO.DT_BEG <= :DT_END AND ZRPCALCSTORNO.DT_END >= :DT_BEG";
						DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = dtBeg;
						DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = dtEnd;
					}
					object val = cmd.ExecuteScalar();
					if (val != null && val != DBNull.Value)
						retVal = Convert.ToInt64(val) > 0;
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// Estj li u zapisi storno v periode + associated
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="codeM">Kod mastero-zapisi</param>
		///<param name="codeD">Kod detali-zapisi</param>
		///<param name="codeS">Kod udalennoj zapisi</param>
		///<param name="dtBeg">Data nachala udalenija</param>
		///<param name="dtEnd">Data konca udalenija</param>
		///<param name="mNotAssociated">Associated</param>
		///<returns>Est ili net?</returns>
		public bool IsStornoRecordPer(long person, long codeM, long codeD,
			long codeS, DateTime dtBeg, DateTime dtEnd, int mNotAssociated)
		{
			bool retVal = false;
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"SELECT COUNT(*) FROM ZRPCALCSTORNO " +
						" INNER JOIN ZRPCALCVO ON ZRPCALCSTORNO.CD_MASTER=ZRPCALCVO.CODE WHERE 1=1 ";
					if (person != 0)
					{
						cmd.CommandText += " AND ZRPCALCVO.IDPERS = :IDPERS ";
						DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					}
					if (codeM != 0)
					{
						cmd.CommandText += " AND ZRPCALCSTORNO.CD_MASTER = :CD_MASTER ";
						DB.AddParam(cmd, "CD_MASTER", DbType.Int64).Value = codeM;
					}
					if (codeD != 0)
					{
						cmd.CommandText += " AND ZRPCALCSTORNO.CD_DETAIL = :CD_DETAIL ";
						DB.AddParam(cmd, "CD_DETAIL", DbType.Int64).Value = codeD;
					}
					if (codeS != 0)
					{
						cmd.CommandText += " AND ZRPCALCSTORNO.CD_STORNO = :CD_STORNO ";
						DB.AddParam(cmd, "CD_STORNO", DbType.Int64).Value = codeS;
					}
					if (dtBeg != DateTime.MinValue && dtBeg != DateTime.MaxValue)
					{
						cmd.CommandText += " AND ZRPCALCSTORNO.DT_BEG <= :DT_END AND ZRPCALCSTORNO.DT_END >= :DT_BEG";
						DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = dtBeg;
						DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = dtEnd;
					}
					if (mNotAssociated != 0)
					{
						cmd.CommandText += " AND ZRPCALCVO.ASSOCIATED = :ASSOCIATED ";
						DB.AddParam(cmd, "ASSOCIATED", DbType.Int64).Value = mNotAssociated;
					}
					object val = cmd.ExecuteScalar();
					if (val != null && val != DBNull.Value)
						retVal = Convert.ToInt64(val) > 0;
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// Opredelennyj otrezok vremeni z statjami
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtBeg">Data rascheta s kakoj</param>
		///<param name="dtEnd">Data rascheta s kakoj</param>
		///<param name="periodType">Imet v vidu period rascheta ili period
		/// raboty?</param>
		///<param name="cdvo">Kod statji</param>
		public System.Data.DataTable GetTimeVo(long person,
			DateTime dtBeg, DateTime dtEnd, bool periodType, int cdvo)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			string txtSql = @"select sum(ZRPCALCVO.DAYS) as DAYS,
                                  sum(ZRPCALCVO.HOURS) as HOURS
                           from ZRPCALCVO
                           where ZRPCALCVO.IDPERS = :IDPERS
                             and ZRPCALCVO.CDVO = :CDVO";
			if (periodType)
			{
				txtSql += @"  and ZRPCALCVO.DT_RP >= :DT_BEG and ZRPCALCVO.DT_RP <= :DT_END";
			}
			else
			{
				txtSql += @"  and ZRPCALCVO.DT_UP >= :DT_BEG and ZRPCALCVO.DT_UP <= :DT_END";
			}
			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					sb.Append(txtSql);
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "CDVO", DbType.Int32).Value = cdvo;
					DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = dtBeg;
					DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = dtEnd;
					cmd.CommandText = sb.ToString();
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						tbl.Load(rdr);
					}
				}
			}
			return tbl;
		}
		
		/// <summary>
		/// Rascheti po speczificheskim metodam rascheta
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtBeg">Data rascheta s kakoj</param>
		///<param name="dtEnd">Data rascheta s kakoj</param>
		///<param name="periodType">Imet v vidu period rascheta ili period
		/// raboty?</param>
		///<param name="methodList">Metodi rascheta v stroke</param>
		public System.Data.DataTable GetCalcVoByMethodList(long person, DateTime dtBeg, DateTime dtEnd,
			bool periodType, string methodList)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			string txtSql = @"select * from ZRPCALCVO
                           where ZRPCALCVO.IDPERS = :IDPERS
                           and ZRPCALCVO.CDVO IN (SELECT CODE FROM ZRPVO WHERE METHOD IN (" + ToIdList(methodList) + "))";
			if (periodType)
			{
				txtSql += @"  and ZRPCALCVO.DT_RP >= :DT_BEG and ZRPCALCVO.DT_RP <= :DT_END";
			}
			else
			{
				txtSql += @"  and ZRPCALCVO.DT_UP >= :DT_BEG and ZRPCALCVO.DT_UP <= :DT_END";
			}
			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					sb.Append(txtSql);
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = dtBeg;
					DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = dtEnd;
					cmd.CommandText = sb.ToString();
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						tbl.Load(rdr);
					}
				}
			}
			return tbl;
		}
		
		/// <summary>
		/// Summi za period
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtBeg">Data rascheta s kakoj</param>
		///<param name="dtEnd">Data rascheta s kakoj</param>
		///<param name="part">Sekcija</param>
		///<param name="subpart">Pod sekcija</param>
		///<param name="calcvoType">Rp ili up sravnivat</param>
		public System.Data.DataTable GetSumPer(long person, DateTime dtBeg, 
			DateTime dtEnd, int part, int subpart, int calcvoType)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			string txtSql;
			string whereSquery;
			if (calcvoType == 0)
			{
				txtSql = @"select (case when (ZRPVO.CD_GROUP = 4 and ZRPCALCVO.DT_RP <> ZRPCALCVO.DT_UP)
                                      then ZRPCALCVO.DT_UP else ZRPCALCVO.DT_RP end) as PERIOD, ";
				whereSquery =
					"  and ZRPCALCVO.DT_UP >= :DT_BEG and ZRPCALCVO.DT_UP <= :DT_END ";
			}
			else
			{
				txtSql = @"select ZRPCALCVO.DT_UP as PERIOD, ";
				whereSquery =
					"  and ZRPCALCVO.DT_UP >= :DT_BEG and ZRPCALCVO.DT_UP <= :DT_END ";
			}
			txtSql = txtSql +
					 @"  sum(case when ( (SELECT COUNT(*) FROM ZRPVOPARAMS WHERE CDVO=ZRPVO.CODE AND CD_PARAM=312 AND VAL_PARAM = 1)>0 )
                           then ZRPCALCVO.RSUM else 0 end ) as RSUM_DOP,
                       sum(case when ( (SELECT COUNT(*) FROM ZRPVOPARAMS WHERE CDVO=ZRPVO.CODE AND CD_PARAM=312 AND VAL_PARAM = 1)=0 ) 
                           then ZRPCALCVO.RSUM else 0 end ) as RSUM, 
                       sum(case when ( ZRPVO.METHOD = 19 )
                           then ZRPCALCVO.RSUM else 0 end) as RSUM_MAT
                from ZRPCALCVO, ZRPLISTENTERVO, ZRPVO
                where ZRPCALCVO.IDPERS = :IDPERS
                  and ZRPCALCVO.CDVO = ZRPVO.CODE
                  and ZRPVO.CODE = ZRPLISTENTERVO.CDVO
                  and ZRPLISTENTERVO.ENT_PART = :ENT_PART
                  and ZRPLISTENTERVO.ENT_SUBPART = :ENT_SUBPART " + whereSquery +
					" group by PERIOD ORDER BY PERIOD ";
			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					sb.Append(txtSql);
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = dtBeg;
					DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = dtEnd;
					DB.AddParam(cmd, "ENT_PART", DbType.Int32).Value = part;
					DB.AddParam(cmd, "ENT_SUBPART", DbType.Int32).Value = subpart;
					cmd.CommandText = sb.ToString();
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						tbl.Load(rdr);
					}
				}
			}
			return tbl;
		}
		
		/// <summary>
		/// Summi za period
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtBeg">Data rascheta s kakoj</param>
		///<param name="dtEnd">Data rascheta s kakoj</param>
		///<param name="part">Sekcija</param>
		///<param name="subpart">Pod sekcija</param>
		///<param name="calcvoType">Rp ili up sravnivat</param>
		///<param name="firm">Firm (CR03174)</param>
		public System.Data.DataTable GetSumPer(long person, DateTime dtBeg, 
			DateTime dtEnd, int part, int subpart, int calcvoType, int firm)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			string condWhere = calcvoType == 4 ? "AND not(ZRPCALCVO.DT_ENDNEXT is not null and ZRPCALCVO.CDMETHOD in (6, 26, 27, 134))" : "";
			string txtSql = @" select PERIOD,sum(RSUM_DOP) as RSUM_DOP,sum(RSUM) as RSUM,sum(RSUM_MAT) as RSUM_MAT 
                            from
                            (select (case when(ZRPVO.CD_GROUP = 4 and ZRPCALCVO.DT_RP <> ZRPCALCVO.DT_UP) then ZRPCALCVO.DT_UP else ZRPCALCVO.DT_RP end) as PERIOD,
                                        (case when((SELECT COUNT(*) FROM ZRPVOPARAMS WHERE CDVO = ZRPVO.CODE AND CD_PARAM = 312 AND VAL_PARAM = 1) > 0) then ZRPCALCVO.RSUM else 0 end ) as RSUM_DOP,
                                        (case when((SELECT COUNT(*) FROM ZRPVOPARAMS WHERE CDVO = ZRPVO.CODE AND CD_PARAM = 312 AND VAL_PARAM = 1) = 0 ) then ZRPCALCVO.RSUM else 0 end ) as RSUM, 
                                        (case when(ZRPVO.METHOD = 19) then ZRPCALCVO.RSUM else 0 end) as RSUM_MAT
                            from ZRPCALCVO, ZRPLISTENTERVO, ZRPVO
                            where ZRPCALCVO.IDPERS = :IDPERS
                                AND ZRPCALCVO.CDVO = ZRPVO.CODE
                                AND ZRPVO.CODE = ZRPLISTENTERVO.CDVO
                                AND ZRPLISTENTERVO.ENT_PART = :ENT_PART
                                AND ZRPLISTENTERVO.ENT_SUBPART = :ENT_SUBPART
                                AND ZRPLISTENTERVO.FIRM = :FIRM
                                AND (ZRPCALCVO.DT_UP >= :DT_BEG or 
                                     (ZRPCALCVO.DT_RP >= :DT_BEG and
                                      ZRPCALCVO.DT_RP > ZRPCALCVO.DT_UP and
                                      ZRPCALCVO.CDMETHOD not in (9, 40, 138)))
                                AND ZRPCALCVO.DT_UP <= :DT_END
                                AND ZRPCALCVO.DT_RP <= :DT_END
                                " + condWhere +
								 @") T 
                            group by PERIOD ORDER BY PERIOD ";
			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					sb.Append(txtSql);
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = dtBeg;
					DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = dtEnd;
					DB.AddParam(cmd, "ENT_PART", DbType.Int32).Value = part;
					DB.AddParam(cmd, "ENT_SUBPART", DbType.Int32).Value = subpart;
					DB.AddParam(cmd, "FIRM", DbType.Int32).Value = firm;
					cmd.CommandText = sb.ToString();
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						tbl.Load(rdr);
					}
				}
			}
			return tbl;
		}

		/// <summary>
		/// Metod izcheniia kakuju-to zapis v etom periode
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="period">Mesiac</param>
		///<param name="cdvo">Kod statji</param>
		public System.Data.DataTable GetCalcVo(long person, DateTime period, int cdvo)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					sb.Append(@"select CODE, RSUM, DT_UP, DT_BEGNEXT, DT_ENDNEXT from ZRPCALCVO where IDPERS = :IDPERS and DT_RP = :DT_RP and CDVO = :CDVO");
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;
					DB.AddParam(cmd, "CDVO", DbType.Int64).Value = cdvo;
					cmd.CommandText = sb.ToString();
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						tbl.Load(rdr);
					}
				}
			}
			return tbl;
		}

		/// <summary>
		/// Metod izcheniia kakuju-to zapis v etom periode
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="period">Mesiac</param>
		///<param name="cdvo">Kod statji</param>
		///<param name="isRp">Period rabochego ili placheznogo</param>
		public System.Data.DataTable GetSumInOtherPeriodsEx(long person, 
			DateTime period, int cdvo, bool isRp)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			string txtSql = @"SELECT CODE, CDVO, RSUM, DT_UP, DT_RP, DT_BEG, DT_END, DT_BEGNEXT, DT_ENDNEXT 
                FROM ZRPCALCVO WHERE IDPERS = :IDPERS and CDVO = :CDVO ";
			if (isRp)
				txtSql += " AND DT_RP = :DT_RP AND DT_UP <> :DT_RP";
			else
				txtSql += " AND DT_UP = :DT_RP AND DT_RP <> :DT_RP ";
			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					sb.Append(txtSql);
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;
					DB.AddParam(cmd, "CDVO", DbType.Int64).Value = cdvo;
					cmd.CommandText = sb.ToString();
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						tbl.Load(rdr);
					}
				}
			}
			return tbl;
		}

		/// <summary>
		/// Metod izcheniia kakuju-to zapis v etom periode
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="period">Mesiac</param>
		///<param name="cdvo">Kod statji</param>
		///<param name="isRp">Period rabochego ili placheznogo</param>
		public System.Data.DataTable GetCalcVo(long person, DateTime period, int cdvo, bool isRp)
		{
			System.Data.DataTable tbl = new System.Data.DataTable();
			string txtSql = @"SELECT CODE, CDVO, RSUM, DT_UP, DT_RP, DT_BEG, DT_END, DT_BEGNEXT, DT_ENDNEXT 
                FROM ZRPCALCVO WHERE IDPERS = :IDPERS and CDVO = :CDVO ";
			if (isRp)
				txtSql += " AND DT_RP = :DT_RP ";
			else
				txtSql += " AND DT_UP = :DT_RP ";
			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					sb.Append(txtSql);
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;
					DB.AddParam(cmd, "CDVO", DbType.Int64).Value = cdvo;
					cmd.CommandText = sb.ToString();
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						tbl.Load(rdr);
					}
				}
			}
			return tbl;
		}

		/// <summary>
		/// Zapisi za period v infotablice
		/// </summary>
		///<param name="idpers">Identifikator fizicheskogo lica</param>
		///<param name="dtBeg">Neiskomi s</param>
		///<param name="dtEnd">Neiskomij do</param>
		///<param name="lstVo">Esli v spiske libo null libo tol'ko te kotorye
		/// v spiske</param>
		public System.Data.DataTable GetCalcVoPeriodical(long idpers, DateTime dtBeg,
			DateTime dtEnd, List<int> lstVo)
		{
			DateTime startPeriod = new DateTime(dtBeg.Year, dtBeg.Month, 1);
			DateTime endPeriod = new DateTime(dtEnd.Year, dtEnd.Month, 1);
			System.Data.DataTable tbl = new System.Data.DataTable();
			string strCdvo = string.Empty;
			StringBuilder sb = new StringBuilder();
			foreach (int id in lstVo ?? new List<int>())
			{
				if (strCdvo == string.Empty)
				{
					strCdvo += id.ToString(CultureInfo.InvariantCulture);
				}
				else
				{
					strCdvo = strCdvo + "," + id.ToString();
				}
			}
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					string query = @"select DISTINCT ZRPCALCVO.CODE, ZRPCALCVO.CDVO, ZRPCALCVO.DT_UP, 
                               ZRPCALCVO.DAYS, ZRPCALCVO.HOURS, 
                               ZRPCALCVO.DT_BEG, ZRPCALCVO.DT_END, 
                               ZRPCALCVO.STORNOREC
                        from PHYSPERSONS, ZRPCALCVO, ZRPVOPARAMS
                        where PHYSPERSONS.CODE = :IDPERS
                          and ZRPCALCVO.IDPERS = PHYSPERSONS.CODE
                          and ZRPCALCVO.DT_UP >= :DT_BEG
                          and ZRPCALCVO.DT_UP <= :DT_END
                          and ZRPVOPARAMS.CDVO = ZRPCALCVO.CDVO
                          and ZRPVOPARAMS.FIRM = PHYSPERSONS.IDORG
                          and ZRPVOPARAMS.CD_PARAM IN (5, 8)
                          and ZRPVOPARAMS.VAL_PARAM = 1";
					sb.Append(query);
					if (strCdvo != string.Empty)
					{
						query = " AND ZRPCALCVO.CDVO IN (" + strCdvo + ")";
						sb.Append(query);
					}
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
					DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = startPeriod;
					DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = endPeriod;
					cmd.CommandText = sb.ToString();
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						tbl.Load(rdr);
					}
				}
			}
			return tbl;
		}

		/// <summary>
		/// Metod izcheniia zapisej v etom periode
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtUp">Mesiac</param>
		///<param name="type">Tip vyplaty</param>
		///<returns>Est v etom periode zapisi ili net?</returns>
		public bool IsExistCalc(long person, DateTime dtUp, PayInterface.Envr.VO_TYPE type)
		{
			bool retVal = false;
			string txtSql = string.Empty;
			switch (type)
			{
				case PayInterface.Envr.VO_TYPE.VO_PAY:			// statji nachislenija
				case PayInterface.Envr.VO_TYPE.VO_PRWORK:
					txtSql = @"select count(*) from ZRPCALCVO where IDPERS = :IDPERS and DT_UP = :DT_UP and VO_TYPE = " +
						((int)type).ToString();
					break;
				case PayInterface.Envr.VO_TYPE.VO_FUND:			// indexacija
					txtSql = @"select count(*) from ZRPCALCFUND where IDPERS = :IDPERS and DT_UP = :DT_UP";
					break;
				case PayInterface.Envr.VO_TYPE.VO_REST:			// ostatki
					txtSql = @"select count(*) from ZRPCALCREST where IDPERS = :IDPERS and DT_RP = :DT_UP";
					break;
			}
			if (string.IsNullOrEmpty(txtSql))
				return false;
			using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = txtSql;
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = dtUp;
					object val = cmd.ExecuteScalar();
					if (val != null && val != DBNull.Value)
						retVal = Convert.ToInt64(val) > 0;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Vidaet konkretnyj rascheta (po zapisjam) po udergzhaniam SV/NS i tomu
		/// kakaja stataja ot etogo udergzhanija uchastvovala v raschete
		/// </summary>
		///<param name="firm">Kod firmy</param>
		///<param name="idpers">Kod fizicheskogo lica</param>
		///<param name="period">Period</param>
		///<param name="pay">Vkluchat v raschet rascheti nachislennie do vedomosti</param>
		public Dictionary<long, Dictionary<long, double>> GetTaxs(long firm, long idpers,
			DateTime period, int pay)
		{
			StringBuilder sb = new StringBuilder();
			Dictionary<long, Dictionary<long, double>> retVal = new Dictionary<long, Dictionary<long, double>>();
			CALCTAXDataTable tbl = new CALCTAXDataTable();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					string query = @"select T.CDREC, T.CDVO, T.RSUM, C.IDPERS
                            from PHYSPERSONS P, ZRPCALCVO C, ZRPCALCTAX T
                            where P.IDORG = :FIRM and C.IDPERS = P.CODE and C.CODE = T.CDREC ";
					if (period != DateTime.MinValue)
					{
						query += " and C.DT_RP <= :DT_RP and C.DT_RP >= :DT_RP1";
					}
					if (idpers != 0)
					{
						query = query + " and C.IDPERS = " + idpers.ToString();
					}
					if (pay == 1)
					{
						query += " and C.GROUPPAY <> 0 ";
					}
					else if (pay == 2)
					{
						query += " and C.GROUPPAY = 0 ";
					}
					query += " order by C.IDPERS, C.DT_UP";
					sb.Append(query);
					cmd.CommandText = sb.ToString();
					DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
					if (period != DateTime.MinValue)
					{
						DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;
						DB.AddParam(cmd, "DT_RP1", DbType.DateTime).Value = period.AddYears(-1);
					}
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						tbl.Load(rdr);
						foreach (PayData.Calculate.CALCTAXRow dr in tbl.Rows)
						{
							if (retVal.ContainsKey(dr.CDREC))
							{
								if (!retVal[dr.CDREC].ContainsKey(dr.CDVO))
								{
									retVal[dr.CDREC].Add(dr.CDVO, dr.RSUM);
								}
							}
							else
							{
								Dictionary<long, double> dic = new Dictionary<long, double>();
								dic.Add(dr.CDVO, dr.RSUM);
								retVal.Add(dr.CDREC, dic);
							}
						}
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Dobavit zapis o zavisimosti nachislenija i udergzhanija
		/// </summary>
		///<param name="code">Kod nachislenija</param>
		///<param name="cdvo">Kod statji udergzhanija</param>
		///<param name="rsum">Summa</param>
		public void InsertTax(long code, int cdvo, double rsum)
		{
			InsertTax(code, cdvo, rsum, false);
		}

		/// <summary>
		/// Dobavit zapis o zavisimosti nachislenija i udergzhanija
		/// </summary>
		///<param name="code">Kod nachislenija</param>
		///<param name="cdvo">Kod statji udergzhanija</param>
		///<param name="rsum">Summa</param>
		///<param name="isHand">Ruchnaja/net</param>
		public void InsertTax(long code, int cdvo, double rsum, bool isHand)
		{
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText =
						"INSERT INTO ZRPCALCTAX (CDREC, CDVO, RSUM, HAND) VALUES (:CDREC, :CDVO, :RSUM, :HAND)";
					DB.AddParam(cmd, "CDREC", DbType.Int64).Value = code;
					DB.AddParam(cmd, "CDVO", DbType.Int64).Value = cdvo;
					DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
					DB.AddParam(cmd, "HAND", DbType.Int32).Value = isHand ? 1 : 0;
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Obnovit zapis o zavisimosti nachislenija i udergzhanija
		/// </summary>
		///<param name="code">Kod nachislenija</param>
		///<param name="cdvo">Kod statji udergzhanija</param>
		///<param name="rsum">Summa</param>
		public void UpdateTax(long code, int cdvo, double rsum)
		{
			UpdateTax(code, cdvo, rsum, false);
		}

		/// <summary>
		/// Obnovit zapis o zavisimosti nachislenija i udergzhanija
		/// </summary>
		///<param name="code">Kod nachislenija</param>
		///<param name="cdvo">Kod statji udergzhanija</param>
		///<param name="rsum">Summa</param>
		///<param name="isHand">Ruchnaja/net</param>
		public void UpdateTax(long code, int cdvo, double rsum, bool isHand)
		{
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText =
						"UPDATE ZRPCALCTAX SET RSUM = :RSUM, HAND = :HAND WHERE CDREC = :CODE AND CDVO = :CDVO";
					DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
					DB.AddParam(cmd, "CDVO", DbType.Int64).Value = cdvo;
					DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
					DB.AddParam(cmd, "HAND", DbType.Int32).Value = isHand ? 1 : 0;
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Proverka est li zapis o zavisimosti nachislenija i udergzhanija
		/// </summary>
		///<param name="code">Kod zapisi rascheta</param>
		///<param name="cdvo">Kod statji udergzhanija</param>
		///<returns>Est zapis ili net?</returns>
		public bool IsExistTax(long code, int cdvo)
		{
			bool retVal = false;
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = "select count(*) from ZRPCALCTAX where CDREC = :CODE and CDVO = :CDVO";
					DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
					DB.AddParam(cmd, "CDVO", DbType.Int64).Value = cdvo;
					object val = cmd.ExecuteScalar();
					if (val != null && val != DBNull.Value)
						retVal = Convert.ToInt64(val) > 0;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Obnovit ili dobavit zaviismost rascheta ot udergzhanija
		/// </summary>
		///<param name="code">Kod zapisi rascheta</param>
		///<param name="cdvo">Kod statji udergzhanija</param>
		///<param name="needUpdate">Nuzhno obnovit</param>
		///<param name="needInsert">Nuzhno dobavit</param>
		public void CheckTax(long code, int cdvo, out bool needUpdate, out bool needInsert)
		{
			needUpdate = false;
			needInsert = true;
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = "select HAND from ZRPCALCTAX where CDREC = :CODE and CDVO = :CDVO";
					DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
					DB.AddParam(cmd, "CDVO", DbType.Int64).Value = cdvo;
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						while (rdr.Read())
						{
							needInsert = false;
							int val = rdr.IsDBNull(0) ? 0 : rdr.GetInt32(0);
							needUpdate = (val == 0);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Poluchit tablicu po zaprosu
		/// </summary>
		///<param name="qry">Query</param>
		public System.Data.DataTable GetTableByQry(string qry)
		{
			System.Data.DataTable retVal = new System.Data.DataTable();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = qry;
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						retVal.Load(rdr);
					}
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// Korjektivnij koefficient v mesjace za god
		/// </summary>
		///<param name="year">God</param>
		///<param name="month">Mesjac</param>
		///<param name="idorg">Predprijatie</param>
		public System.Data.DataTable GetCorCoef(int year, int month, long idorg)
		{
			System.Data.DataTable retVal = new System.Data.DataTable();
			string txtSql = "SELECT VAL FROM HBDECRCOEF WHERE YEARS = :year AND MONTHES = :month AND IDORG = :IDORG";
             using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = txtSql;
					DB.AddParam(cmd, "year", DbType.Int32).Value = year;
					DB.AddParam(cmd, "month", DbType.Int32).Value = month;
					DB.AddParam(cmd, "IDORG", DbType.Int64).Value = idorg;
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						retVal.Load(rdr);
					}
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// Vipolnjaetsja li raschet v Usloviah obschego UTOG
		/// </summary>
		///<param name="firm">Predprijatie</param>
		public int IsUTOG(long firm)
		{
			int retVal = 0;
             using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = "select ORG_TYPE_TELDANEX from ORG where CODE = :CODE";
					DB.AddParam(cmd, "CODE", DbType.Int64).Value = firm;
					object val = cmd.ExecuteScalar();
					if (val != null && val != DBNull.Value)
						retVal = Convert.ToInt32(val);
				}
			}
			return retVal;
		}

		/// <summary>
		/// Pole group s nenulevim znacheniem
		/// </summary>
		///<param name="idpers">Identifikator fizicheskogo lica</param>
		///<param name="dtRp">Period raboty</param>
		public System.Data.DataTable GetGroupPayPeriod(long idpers, 
			DateTime dtRp)
		{
			System.Data.DataTable retVal = new System.Data.DataTable();
			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					sb.Append(@"select distinct GROUPPAY from ZRPCALCVO C
                           where C.IDPERS = :IDPERS 
                             and C.STATUSIMPORT = 0 
                             and C.GROUPPAY <> 0
                             and C.DT_PAY is null
                             and C.DT_RP <= :DT_RP");
					cmd.CommandText = sb.ToString();
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dtRp;
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						retVal.Load(rdr);
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Vibotka summ s dannoj datoj raboty
		/// </summary>
		///<param name="idpers">Identifikator fizicheskogo lica</param>
		///<param name="dtRp">Period raboty</param>
		///<param name="group">Gruppa</param>
		public System.Data.DataTable GetSumPayPeriod(long idpers,
			DateTime dtRp, long group)
		{
			System.Data.DataTable retVal = new System.Data.DataTable();
			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					sb.Append("select CDVO, RSUM from ZRPCALCVO where IDPERS = :IDPERS and DT_RP > :DT_RP and GROUPPAY = :GROUPPAY");
					cmd.CommandText = sb.ToString();
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dtRp;
					DB.AddParam(cmd, "GROUPPAY", DbType.Int64).Value = group;
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						retVal.Load(rdr);
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Vibotka vsego zapisej taksa za period
		/// </summary>
		///<param name="idpers">Identifikator fizicheskogo lica</param>
		///<param name="dtRp">Period raboty</param>
		///<param name="dtUp">Period rascheta</param>
		public System.Data.DataTable GetAllCalcForPeriod(long idpers, 
			DateTime dtRp, DateTime dtUp)
		{
			System.Data.DataTable retVal = new System.Data.DataTable();
			StringBuilder sb = new StringBuilder();
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					sb.Append(@"SELECT * FROM zrpcalcvo where IDPERS = :IDPERS AND DT_RP = :DT_RP AND DT_UP = :DT_UP");
					cmd.CommandText = sb.ToString();
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dtRp;
					DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = dtUp;
					using (DbDataReader rdr = cmd.ExecuteReader())
					{
						retVal.Load(rdr);
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Vibotka summ indexacii
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtUp">Data rachoty.</param>
		public double Indexation(long person, DateTime dtUp)
		{
			double retVal = 0;
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"select sum(f.rsum1) from zrpcalcvo f where f.idpers=:IDPERS and f.dt_up=:DT_UP and f.cdmethod=30";
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = dtUp;
					object val = cmd.ExecuteScalar();
					if (val != null && val != DBNull.Value)
						retVal = Convert.ToDouble(val);
				}
			}
			return retVal;
		}

		/// <summary>
		/// Vibotka summy po charcode statji i dati raboty mesjaca
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtRp">Period raboty</param>
		///<param name="charcode">Harakter</param>
		public double CheckVO(long person, DateTime dtRp, string charcode)
		{
			double retVal = 0;
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"select t.code from  ZRPCALCVO y join zrpvo t on t.code=y.cdvo where t.charcode=:CDVO and y.dt_rp=:DT_RP and y.dt_rp=y.dt_up and y.idpers=:IDPERS";
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dtRp;
					DB.AddParam(cmd, "CDVO", DbType.String).Value = charcode;
					object val = cmd.ExecuteScalar();
					if (val != null && val != DBNull.Value)
						retVal = Convert.ToDouble(val);
				}
			}
			return retVal;
		}

		/// <summary>
		/// Vibotka summi u etogo cheloveka takoj statji
		/// </summary>
		///<param name="person">Kod fizicheskogo lica, poluchajushego
		/// dannuju vyplatu ili udergzhanie.</param>
		///<param name="dtRp">Period raboty</param>
		///<param name="charcode">Harakter statji</param>
		public bool IsExistVo(long person, DateTime dtRp, string charcode)
		{
			bool retVal = false;
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText = @"select count(p1.cdvo) from zrpvo t1 join physpersons p1 on t1.code=p1.cdvo where t1.charcode=:CDVO and p1.code=:IDPERS";
					DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
					DB.AddParam(cmd, "CDVO", DbType.String).Value = charcode;
					object val = cmd.ExecuteScalar();
					if (val != null && val != DBNull.Value)
						retVal = Convert.ToInt64(val) > 0;
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// Dobavica svedenija o sredem za period v tablicu svedenij
		/// </summary>
		///<param name="code">Kod oplaty</param>
		///<param name="midSum">Srednee</param>
		///<param name="planSum">Oplata za otpusk</param>
		public void InsertMidSumVDR(int code, double midSum, double planSum)
		{
            using (System.Data.Common.DbConnection cn = ZvData.DB.NewConnect())
			{
				using (DbCommand cmd = ZvData.DB.Instance.GetCommand(cn))
				{
					cmd.CommandText =
						@"
INSERT INTO ZRPSUMVDR(CDREC, SUMMID, SUMPLAN)
VALUES(:CDREC, :SUMMID, :SUMPLAN) ";
					DB.AddParam(cmd, "CDREC", DbType.Int32).Value = code;
					DB.AddParam(cmd, "SUMMID", DbType.Double).Value = midSum;
					DB.AddParam(cmd, "SUMPLAN", DbType.Double).Value = planSum;
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Iz tablicy svedenij otdaet znachenija srednego i oplaty za otpusk
		/// </summary>
		///<param name="code">Zapis v kalculation</param>
		public System.Data.DataTable GetMidSumVDR(int code)
		{
			System.Data.DataTable retVal = new System.Data.DataTable();
			string txtSql =
				@"
SELECT SUMMID, SUMPLAN FROM ZRPSUMVDR WHERE CDREC = :CDREC ";
			object[] args = {"CDREC", code};
			ZvData.DB.FillTableNC(retVal, txtSql, args);
			return retVal;
		}

		/// <summary>
		/// Ostavljaet v spiske kodov cherez zapjatuju tol'ko celye chisla
		/// </summary>
		///<param name="list">Spisok kodov cherez zapjatuju</param>
		private static string ToIdList(string list)
		{
			StringBuilder sb = new StringBuilder();
			if (string.IsNullOrEmpty(list))
				return string.Empty;
			foreach (string part in list.Split(','))
			{
				long id;
				if (long.TryParse(part.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
				{
					if (sb.Length > 0)
						sb.Append(",");
					sb.Append(id.ToString(CultureInfo.InvariantCulture));
				}
			}
			return sb.ToString();
		}
	}
}

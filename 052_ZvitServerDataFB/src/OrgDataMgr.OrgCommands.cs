/*
 * Wires parameters and resource-stored SQL onto the organisation insert, select and update
 * commands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZvitServerData;
using ZvitData;
using FirebirdSql.Data.FirebirdClient;
using System.Data.Common;
using MELVILIA.Config;

namespace ZvitServerDataFB
{
	public partial class OrgDataMgr : DisposeBaseControl, IOrgData
	{
		/// <summary>
		/// Insert parameters map one-to-one to same-named source columns; select takes only an
		/// integer CODE.
		/// </summary>
		private void InitializeComponentPart2()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrgDataMgr));
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter1 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter2 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter3 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter4 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter5 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter6 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter7 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter8 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter9 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter10 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter11 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter12 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter13 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter14 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter15 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter16 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter17 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter18 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter19 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter20 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter21 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter22 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter23 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter24 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter25 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter26 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter27 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter28 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter29 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter30 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter31 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter32 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter33 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter34 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter35 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter36 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter37 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter38 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter39 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter40 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter41 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter42 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter43 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter44 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter45 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter46 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter47 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter48 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter49 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter50 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter51 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter52 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter53 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter54 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter55 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter56 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter57 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter58 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter59 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter60 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter61 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter62 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter63 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter64 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter65 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter66 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter67 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter68 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter69 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter70 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter71 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter72 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter73 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter74 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter75 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter76 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter77 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter78 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter79 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter80 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter81 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter82 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter83 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter84 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter85 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter86 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter87 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter88 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter89 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter90 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter91 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter92 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter93 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter94 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter95 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter96 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter97 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter98 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter99 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter100 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter101 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter102 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter103 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter104 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter105 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter106 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter107 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter108 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter109 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter110 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter111 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter112 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter113 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter114 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter115 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter116 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			fbParameter1.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter1.ParameterName = "CODE";
			fbParameter1.SourceColumn = "CODE";
			fbParameter2.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter2.ParameterName = "IDSPR";
			fbParameter2.SourceColumn = "IDSPR";
			fbParameter3.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter3.ParameterName = "FIRM";
			fbParameter3.SourceColumn = "FIRM";
			fbParameter4.ParameterName = "EDRPOU";
			fbParameter4.SourceColumn = "EDRPOU";
			fbParameter5.ParameterName = "SHORTNAME";
			fbParameter5.SourceColumn = "SHORTNAME";
			fbParameter6.ParameterName = "NAME";
			fbParameter6.SourceColumn = "NAME";
			fbParameter7.ParameterName = "SHORTLAT";
			fbParameter7.SourceColumn = "SHORTLAT";
			fbParameter8.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
			fbParameter8.ParameterName = "JUR";
			fbParameter8.SourceColumn = "JUR";
			fbParameter9.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
			fbParameter9.ParameterName = "DELETED";
			fbParameter9.SourceColumn = "DELETED";
			fbParameter10.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.TimeStamp;
			fbParameter10.ParameterName = "REGTAXDATE";
			fbParameter10.SourceColumn = "REGTAXDATE";
			fbParameter11.ParameterName = "REGTAXNUM";
			fbParameter11.SourceColumn = "REGTAXNUM";
			fbParameter12.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.TimeStamp;
			fbParameter12.ParameterName = "GETTAXDATE";
			fbParameter12.SourceColumn = "GETTAXDATE";
			fbParameter13.ParameterName = "INDTAXNUM";
			fbParameter13.SourceColumn = "INDTAXNUM";
			fbParameter14.ParameterName = "CODENDS";
			fbParameter14.SourceColumn = "CODENDS";
			fbParameter15.ParameterName = "TAXINSPNUM";
			fbParameter15.SourceColumn = "TAXINSPNUM";
			fbParameter16.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter16.ParameterName = "OLDTAXINSP";
			fbParameter16.SourceColumn = "OLDTAXINSP";
			fbParameter17.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter17.ParameterName = "GOVREG";
			fbParameter17.SourceColumn = "GOVREG";
			fbParameter18.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.TimeStamp;
			fbParameter18.ParameterName = "GOVREGDATE";
			fbParameter18.SourceColumn = "GOVREGDATE";
			fbParameter19.ParameterName = "GOVREGNUM";
			fbParameter19.SourceColumn = "GOVREGNUM";
			fbParameter20.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter20.ParameterName = "PROPERTY";
			fbParameter20.SourceColumn = "PROPERTY";
			fbParameter21.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter21.ParameterName = "ORGLEGAL";
			fbParameter21.SourceColumn = "ORGLEGAL";
			fbParameter22.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter22.ParameterName = "ACTIVITY";
			fbParameter22.SourceColumn = "ACTIVITY";
			fbParameter23.ParameterName = "SUBORD";
			fbParameter23.SourceColumn = "SUBORD";
			fbParameter24.ParameterName = "HIGHEREDRPOU";
			fbParameter24.SourceColumn = "HIGHEREDRPOU";
			fbParameter25.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter25.ParameterName = "FINANC";
			fbParameter25.SourceColumn = "FINANC";
			fbParameter26.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Text;
			fbParameter26.ParameterName = "ADMIN";
			fbParameter26.SourceColumn = "ADMIN";
			fbParameter27.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Numeric;
			fbParameter27.ParameterName = "STATFUND";
			fbParameter27.SourceColumn = "STATFUND";
			fbParameter28.ParameterName = "ENTQTY";
			fbParameter28.SourceColumn = "ENTQTY";
			fbParameter29.ParameterName = "INSURNUM";
			fbParameter29.SourceColumn = "INSURNUM";
			fbParameter30.ParameterName = "INSURFNDNUM";
			fbParameter30.SourceColumn = "INSURFNDNUM";
			fbParameter31.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter31.ParameterName = "ISSUES";
			fbParameter31.SourceColumn = "ISSUES";
			fbParameter32.ParameterName = "WATER";
			fbParameter32.SourceColumn = "WATER";
			fbParameter33.ParameterName = "UNEMPNUM";
			fbParameter33.SourceColumn = "UNEMPNUM";
			fbParameter34.ParameterName = "KOATYY";
			fbParameter34.SourceColumn = "KOATYY";
			fbParameter35.ParameterName = "LEADINDTAX";
			fbParameter35.SourceColumn = "LEADINDTAX";
			fbParameter36.ParameterName = "LEADFIO";
			fbParameter36.SourceColumn = "LEADFIO";
			fbParameter37.ParameterName = "LEADTELW";
			fbParameter37.SourceColumn = "LEADTELW";
			fbParameter38.ParameterName = "LEADTELH";
			fbParameter38.SourceColumn = "LEADTELH";
			fbParameter39.ParameterName = "LEADTELADD";
			fbParameter39.SourceColumn = "LEADTELADD";
			fbParameter39.Value = "";
			fbParameter40.ParameterName = "CHIEFACCINDTAX";
			fbParameter40.SourceColumn = "CHIEFACCINDTAX";
			fbParameter41.ParameterName = "CHIEFACCFIO";
			fbParameter41.SourceColumn = "CHIEFACCFIO";
			fbParameter42.ParameterName = "CHIEFACCTELW";
			fbParameter42.SourceColumn = "CHIEFACCTELW";
			fbParameter43.ParameterName = "CHIEFACCTELH";
			fbParameter43.SourceColumn = "CHIEFACCTELH";
			fbParameter44.ParameterName = "CHIEFACCTELADD";
			fbParameter44.SourceColumn = "CHIEFACCTELADD";
			fbParameter44.Value = "";
			fbParameter45.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Text;
			fbParameter45.ParameterName = "NOTES";
			fbParameter45.SourceColumn = "NOTES";
			fbParameter46.ParameterName = "INSURFNDACCNUM";
			fbParameter46.SourceColumn = "INSURFNDACCNUM";
			fbParameter47.ParameterName = "KEY";
			fbParameter47.SourceColumn = "KEY";
			fbParameter48.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter48.ParameterName = "KVED";
			fbParameter48.SourceColumn = "KVED";
			fbParameter49.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.TimeStamp;
			fbParameter49.ParameterName = "DATEBEG";
			fbParameter49.SourceColumn = "DATEBEG";
			fbParameter50.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter50.ParameterName = "FORMPART";
			fbParameter50.SourceColumn = "FORMPART";
			fbParameter51.ParameterName = "DKUD";
			fbParameter51.SourceColumn = "DKUD";
			fbParameter52.ParameterName = "LEADPOS";
			fbParameter52.SourceColumn = "LEADPOS";
			fbParameter53.ParameterName = "CHIEFACCPOS";
			fbParameter53.SourceColumn = "CHIEFACCPOS";
			fbParameter54.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter54.ParameterName = "OKONX";
			fbParameter54.SourceColumn = "OKONX";
			fbParameter55.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter55.ParameterName = "IDFOLDER";
			fbParameter55.SourceColumn = "IDFOLDER";
			fbParameter56.ParameterName = "KVK";
			fbParameter56.SourceColumn = "KVK";
			fbParameter57.ParameterName = "KTVK";
			fbParameter57.SourceColumn = "KTVK";
			fbParameter58.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter58.ParameterName = "PFURESP";
			fbParameter58.SourceColumn = "PFURESP";
			fbParameter59.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
			fbParameter59.ParameterName = "PFUPILG";
			fbParameter59.SourceColumn = "PFUPILG";
			fbParameter60.ParameterName = "PFUDEPT";
			fbParameter60.SourceColumn = "PFUDEPT";
			fbParameter61.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter61.ParameterName = "OSONUM";
			fbParameter61.SourceColumn = "OSONUM";
			fbParameter62.ParameterName = "CATPLATNUM";
			fbParameter62.SourceColumn = "CATPLATNUM";
			fbParameter63.ParameterName = "PFUNUM";
			fbParameter63.SourceColumn = "PFUNUM";
			fbParameter64.ParameterName = "DCZNUM";
			fbParameter64.SourceColumn = "DCZNUM";
			fbParameter65.ParameterName = "TCDNUM";
			fbParameter65.SourceColumn = "TCDNUM";
			fbParameter66.ParameterName = "GOVPART";
			fbParameter66.SourceColumn = "GOVPART";
			fbParameter67.ParameterName = "DEPT";
			fbParameter67.SourceColumn = "DEPT";
			fbParameter68.ParameterName = "FSSNUM";
			fbParameter68.SourceColumn = "FSSNUM";
			fbParameter69.ParameterName = "PFUOTVFIO";
			fbParameter69.SourceColumn = "PFUOTVFIO";
			fbParameter70.ParameterName = "PFUOTVINN";
			fbParameter70.SourceColumn = "PFUOTVINN";
			fbParameter71.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Binary;
			fbParameter71.ParameterName = "IMGPREDSTAMP";
			fbParameter71.SourceColumn = "IMGPREDSTAMP";
			fbParameter72.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Binary;
			fbParameter72.ParameterName = "IMGBUHSIGN";
			fbParameter72.SourceColumn = "IMGBUHSIGN";
			fbParameter73.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Binary;
			fbParameter73.ParameterName = "IMGDIRSIGN";
			fbParameter73.SourceColumn = "IMGDIRSIGN";
			fbParameter74.ParameterName = "BROSPNUM";
			fbParameter74.SourceColumn = "BROSPNUM";
			fbParameter75.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
			fbParameter75.ParameterName = "MULTISEND";
			fbParameter75.SourceColumn = "MULTISEND";
			fbParameter76.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter76.ParameterName = "ORG_TYPE_TELDANEX";
			fbParameter76.SourceColumn = "ORG_TYPE_TELDANEX";
			fbParameter77.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double;
			fbParameter77.ParameterName = "PROF_RISK_PCT";
			fbParameter77.SourceColumn = "PROF_RISK_PCT";
			fbParameter78.ParameterName = "PROF_RISK";
			fbParameter78.SourceColumn = "PROF_RISK";
			fbParameter79.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
			fbParameter79.ParameterName = "MAINORGSEND";
			fbParameter79.SourceColumn = "MAINORGSEND";
			fbParameter80.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter80.ParameterName = "MAINORGMAIL";
			fbParameter80.SourceColumn = "MAINORGMAIL";
			fbParameter81.ParameterName = "MAINORGXCHGSERT";
			fbParameter81.SourceColumn = "MAINORGXCHGSERT";
			fbParameter82.ParameterName = "DEPTPDR";
			fbParameter82.SourceColumn = "DEPTPDR";
			fbParameter83.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
			fbParameter83.ParameterName = "CHILDORGSEND";
			fbParameter83.SourceColumn = "CHILDORGSEND";
			fbParameter84.ParameterName = "BANKFINID";
			fbParameter84.SourceColumn = "BANKFINID";
			fbParameter85.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter85.ParameterName = "ISGOVORG";
			fbParameter85.SourceColumn = "ISGOVORG";
			fbParameter86.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter86.ParameterName = "GOVTYPE";
			fbParameter86.SourceColumn = "GOVTYPE";
			fbParameter87.ParameterName = "GOVDEPT";
			fbParameter87.SourceColumn = "GOVDEPT";
			fbParameter88.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
			fbParameter88.ParameterName = "USESDOMAIL";
			fbParameter88.SourceColumn = "USESDOMAIL";
			fbParameter89.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
			fbParameter89.ParameterName = "USESHORTCURRENCY";
			fbParameter89.SourceColumn = "USESHORTCURRENCY";
			fbParameter90.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter90.ParameterName = "ISDEPT";
			fbParameter90.SourceColumn = "ISDEPT";
			fbParameter91.ParameterName = "HIGHERORGNAME";
			fbParameter91.SourceColumn = "HIGHERORGNAME";
			fbParameter92.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
			fbParameter92.ParameterName = "BANKFINTYPE";
			fbParameter92.SourceColumn = "BANKFINTYPE";
			fbParameter93.ParameterName = "PFUOGU";
			fbParameter93.SourceColumn = "PFUOGU";
			fbParameter94.ParameterName = "RESIDENT";
			fbParameter94.SourceColumn = "RESIDENT";
			fbParameter95.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter95.ParameterName = "VUPL_ZP1";
			fbParameter95.SourceColumn = "VUPL_ZP1";
			fbParameter96.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter96.ParameterName = "VUPL_ZP2";
			fbParameter96.SourceColumn = "VUPL_ZP2";
			fbParameter97.ParameterName = "TAXINSPNUMFIN";
			fbParameter97.SourceColumn = "TAXINSPNUMFIN";
			fbParameter98.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
			fbParameter98.ParameterName = "PRINTIMGSIGN";
			fbParameter98.SourceColumn = "PRINTIMGSIGN";
			fbParameter99.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter99.ParameterName = "INDFOP";
			fbParameter99.SourceColumn = "INDFOP";
			fbParameter100.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter100.ParameterName = "MFOFSS";
			fbParameter100.SourceColumn = "MFOFSS";
			fbParameter101.ParameterName = "ACCFSS";
			fbParameter101.Size = 200;
			fbParameter101.SourceColumn = "ACCFSS";
			fbParameter102.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
			fbParameter102.ParameterName = "NNSIGNERCHECK";
			fbParameter102.SourceColumn = "NNSIGNERCHECK";
			fbParameter103.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
			fbParameter103.ParameterName = "AUTOEXPORTPDF";
			fbParameter103.SourceColumn = "AUTOEXPORTPDF";
			fbParameter104.ParameterName = "PDFEXPPATH";
			fbParameter104.SourceColumn = "PDFEXPPATH";
			fbParameter105.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
			fbParameter105.ParameterName = "PDFEXPORTINTERVAL";
			fbParameter105.SourceColumn = "PDFEXPORTINTERVAL";
			fbParameter106.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Binary;
			fbParameter106.ParameterName = "IMGNNSTAMP";
			fbParameter106.SourceColumn = "IMGNNSTAMP";
			fbParameter107.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
			fbParameter107.ParameterName = "BINARIZEIMG";
			fbParameter107.SourceColumn = "BINARIZEIMG";
			fbParameter108.ParameterName = "ACCNUM_NDS";
			fbParameter108.SourceColumn = "ACCNUM_NDS";
			fbParameter109.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
			fbParameter109.ParameterName = "REGLIMITHIDE";
			fbParameter109.SourceColumn = "REGLIMITHIDE";
			fbParameter110.ParameterName = "FSSTVPNUM";
			fbParameter110.SourceColumn = "FSSTVPNUM";
			fbParameter111.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter111.ParameterName = "USE_MAIN_NAME";
			fbParameter111.SourceColumn = "USE_MAIN_NAME";
			fbParameter112.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
			fbParameter112.ParameterName = "EXCISESPOILERHIDE";
			fbParameter112.SourceColumn = "EXCISESPOILERHIDE";
			fbParameter113.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
			fbParameter113.ParameterName = "PROCPTAX";
			fbParameter113.SourceColumn = "PROCPTAX";
			fbParameter114.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
			fbParameter114.ParameterName = "PRINTIMGSTAMP";
			fbParameter114.SourceColumn = "PRINTIMGSTAMP";
			fbParameter115.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
			fbParameter115.ParameterName = "RTFSIGNERCHECK";
			fbParameter115.SourceColumn = "RTFSIGNERCHECK";
			this.cmdInsertOrg.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter1,
            fbParameter2,
            fbParameter3,
            fbParameter4,
            fbParameter5,
            fbParameter6,
            fbParameter7,
            fbParameter8,
            fbParameter9,
            fbParameter10,
            fbParameter11,
            fbParameter12,
            fbParameter13,
            fbParameter14,
            fbParameter15,
            fbParameter16,
            fbParameter17,
            fbParameter18,
            fbParameter19,
            fbParameter20,
            fbParameter21,
            fbParameter22,
            fbParameter23,
            fbParameter24,
            fbParameter25,
            fbParameter26,
            fbParameter27,
            fbParameter28,
            fbParameter29,
            fbParameter30,
            fbParameter31,
            fbParameter32,
            fbParameter33,
            fbParameter34,
            fbParameter35,
            fbParameter36,
            fbParameter37,
            fbParameter38,
            fbParameter39,
            fbParameter40,
            fbParameter41,
            fbParameter42,
            fbParameter43,
            fbParameter44,
            fbParameter45,
            fbParameter46,
            fbParameter47,
            fbParameter48,
            fbParameter49,
            fbParameter50,
            fbParameter51,
            fbParameter52,
            fbParameter53,
            fbParameter54,
            fbParameter55,
            fbParameter56,
            fbParameter57,
            fbParameter58,
            fbParameter59,
            fbParameter60,
            fbParameter61,
            fbParameter62,
            fbParameter63,
            fbParameter64,
            fbParameter65,
            fbParameter66,
            fbParameter67,
            fbParameter68,
            fbParameter69,
            fbParameter70,
            fbParameter71,
            fbParameter72,
            fbParameter73,
            fbParameter74,
            fbParameter75,
            fbParameter76,
            fbParameter77,
            fbParameter78,
            fbParameter79,
            fbParameter80,
            fbParameter81,
            fbParameter82,
            fbParameter83,
            fbParameter84,
            fbParameter85,
            fbParameter86,
            fbParameter87,
            fbParameter88,
            fbParameter89,
            fbParameter90,
            fbParameter91,
            fbParameter92,
            fbParameter93,
            fbParameter94,
            fbParameter95,
            fbParameter96,
            fbParameter97,
            fbParameter98,
            fbParameter99,
            fbParameter100,
            fbParameter101,
            fbParameter102,
            fbParameter103,
            fbParameter104,
            fbParameter105,
            fbParameter106,
            fbParameter107,
            fbParameter108,
            fbParameter109,
            fbParameter110,
            fbParameter111,
            fbParameter112,
            fbParameter113,
            fbParameter114,
            fbParameter115});
			this.cmdSelectOrg.CommandText = ((string)(resources.GetObject("cmdSelectOrg.CommandText")));
			this.cmdSelectOrg.CommandTimeout = 30;
			fbParameter116.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter116.ParameterName = "CODE";
			this.cmdSelectOrg.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter116});
			this.cmdUpdateOrg.CommandText = ((string)(resources.GetObject("cmdUpdateOrg.CommandText")));
			this.cmdUpdateOrg.CommandTimeout = 30;
		}
	}
}

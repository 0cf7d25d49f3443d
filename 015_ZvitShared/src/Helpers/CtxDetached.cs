using System;
using System.Collections.Generic;
using ZvitInterface;

namespace ZvitShared.Helpers
{
	/// <summary>
	/// The context an organisation's automatic processing runs in away from the client's window:
	/// one for each organisation and user, kept for the life of the process with its keys.
	/// </summary>
	[Serializable]
	public class CtxDetached : Ctx
	{
		private static readonly Dictionary<string, CtxDetached> _Instances = new Dictionary<string, CtxDetached>();
		private readonly SharedKeysCache _KeysCache = new SharedKeysCache();

		/// <summary>
		/// The context of the organisation and user, made on the first call with these settings and
		/// with the firm's data of source (the client's context) when it is of that firm, else of the
		/// organisation's record on the server.
		/// </summary>
		public static CtxDetached GetInstance(long firmCode, long idUser, bool useOCSP_TSP, bool useGovTSP, bool printDocRek, Ctx source)
		{
			string key = firmCode + "/" + idUser;
			lock (_Instances)
			{
				CtxDetached ctx;
				if (!_Instances.TryGetValue(key, out ctx))
				{
					ctx = new CtxDetached { FirmCode = firmCode, IdUser = idUser, BundledOrgCodes = new List<long>(), ChildOrgCodes = new List<long>() };
					if (source != null && source.FirmCode == firmCode)
					{
						ctx.FirmEDRPOU = source.FirmEDRPOU;
						ctx.FirmDept = source.FirmDept;
						ctx.FirmName = source.FirmName;
						ctx.IsFirmJur = source.IsFirmJur;
						ctx.UserLogin = source.UserLogin;
					}
					else
					{
						ZvitData.OrgDS.ORGDataTable org = ObjHelper.GetOrg.GetOrgInfo(firmCode, null);
						if (org.Count > 0)
						{
							ctx.FirmEDRPOU = org[0]["EDRPOU"] as string;
							ctx.FirmDept = org[0]["DEPT"] as string;
							ctx.FirmName = org[0]["SHORTNAME"] as string;
							ctx.IsFirmJur = !org[0].IsJURNull() && org[0].JUR != 0;
						}
					}
					_Instances[key] = ctx;
				}
				ctx.UseOCSP_TSP = useOCSP_TSP;
				ctx.UseGovTSP = useGovTSP;
				ctx.PrintDocRek = printDocRek;
				return ctx;
			}
		}

		/// <summary>
		/// The context of the main organisation of the given context's firm (the firm itself when it has no main
		/// organisation), for the same user and settings: the checkers of the signers (Ctx's) are kept there.
		/// </summary>
		public static CtxDetached GetMainOrgInstance(Ctx ctx)
		{
			long orgCode = ctx.MainOrg > 0 ? ctx.MainOrg : ctx.FirmCode;
			return GetInstance(orgCode, ctx.IdUser, ctx.UseOCSP_TSP, ctx.UseGovTSP, ctx.PrintDocRek, orgCode == ctx.FirmCode ? ctx : null);
		}

		/// <summary>The context already made for the organisation with this EDRPOU code, or null.</summary>
		public static CtxDetached GetExistingInstance(string edrpou)
		{
			lock (_Instances)
			{
				foreach (CtxDetached ctx in _Instances.Values)
				{
					if (!string.IsNullOrEmpty(edrpou) && ctx.FirmEDRPOU == edrpou)
						return ctx;
				}
			}
			return null;
		}

		/// <summary>Drops the sessional keys of every context made so far.</summary>
		public static void ClearAllTempKeys()
		{
			lock (_Instances)
			{
				foreach (CtxDetached ctx in _Instances.Values)
					ctx.ClearTempKeys();
			}
		}

		public override SharedKeysCache KeysCache
		{
			get { return _KeysCache; }
		}

		public override void ClearTempKeys()
		{
			_KeysCache.ClearTempKeys();
		}

		public override string BuhINN { get; set; }
		public override bool CanAlterEDK { get; set; }
		public override string DirINN { get; set; }
		public override bool EDKChecksEnabled { get; set; }
		public override bool FillSignerInfo { get { return false; } }
		public override long FirmCode { get; set; }
		public override string FirmDept { get; set; }
		public override string FirmEDRPOU { get; set; }
		public override long IdUser { get; set; }
		public override bool ShowSignersInQR { get { return false; } }
		public override string UnitData_NextCheckTime { get; set; }
		public override string FirmName { get; set; }
		public override List<long> BundledOrgCodes { get; set; }
		public override List<long> ChildOrgCodes { get; set; }
		public override bool IsFirmJur { get; set; }
		public override bool IsNet { get; set; }
		public override string UserLogin { get; set; }
		public override bool RcvRepsFromChild { get; set; }
		public override bool SendRepsToMain { get; set; }
		public override bool SendKvtToMain { get; set; }
		public override string CurDeptPdr { get; set; }
		public override string CurDeptPdrName { get; set; }
		public override string MainOrgXchgCert { get; set; }
		public override SignCheckParams SignCheckParams { get; set; }
		public override bool CheckNaklSigner { get { return false; } }
		public override bool CheckRTFSigner { get { return false; } }
		public override bool CheckRROSigner { get { return false; } }
		public override bool DemoMode { get; set; }
		public override Guid BlockUserID { get; set; }
		public override bool InZvit { get; set; }
		public override bool UseOCSP_TSP { get; set; }
		public override bool UseGovTSP { get; set; }
		public override bool InRcvMail { get; set; }
		public override bool InAutoRcvMail { get; set; }
		public override PdfExportStatus PdfExportState { get; set; }
		public override bool NeedStopRcvMail { get; set; }
		public override bool NeedStopAutoRcvMail { get; set; }
		public override bool OrgHistoryDataReceived { get; set; }
		public override bool StartRcvMail { get; set; }
		public override bool DelayedRefreshing { get; set; }
		public override bool PrintDocRek { get; set; }
		public override bool UseShortCurrency { get; set; }
		public override bool PrintSignImages { get; set; }
		public override bool PrintStampImages { get; set; }
		public override bool PrintNamePartner { get; set; }
		public override int Port { get; set; }
		public override Guid PermanentStationId { get; set; }
		public override long MainOrg { get; set; }
		public override bool ProcPtaxMessages { get; set; }
	}
}

using System;

namespace ZvitInterface
{
	[Serializable]
	public class PartnerInfo
	{
		public bool Altered;
		public ZvitInterface.PartnerInfo[] AlternativeResolved;
		public System.DateTime? BankLicEndDate;
		public long CardCode;
		public ZvitInterface.PartnerCertState CertState;
		public bool CheckManualUpdateEdrpou;
		public string CodeNds;
		public bool CreatedDuringEDKCheck;
		public bool DFDenied;
		public System.DateTime DateFrom;
		public string Dept;
		public ZvitInterface.PartnerCheckDocResult DocCheckResult;
		public System.DateTime? DocDate;
		public bool DocWithKvt;
		public string EDRPOU;
		public string ErrorMessage;
		public string FileName;
		public long FormCode;
		public bool FriendOrFoeVerifFailed;
		public string IPN;
		public bool IsAdding;
		public bool IsFailed;
		public bool IsFailedAnyReason;
		public bool IsInfoUpdated;
		public bool IsNerezident;
		public bool IsNotUpdated;
		public System.DateTime LastCertifCheck;
		public ZvitInterface.NaklMoveType MoveType;
		public string Name;
		public string Nerezident_Num;
		public long PartnerId;
		public System.DateTime PartnerQrySendDate;
		public bool ProcessFinished;
		public short QryStt;
		public ZvitInterface.PartnerInfo ResolvedPartner;
		public bool SendDocUrl;
		public string ShotName;
		public ZvitInterface.RTFDoc.PartnerSyncResult SyncStatus;
		public System.DateTime UpdateDate;
		public ZvitInterface.RTFDoc.RefBookUpdateError UpdateError;
		public bool UpdatedFromCertif;
		public bool UpdatedFromEDK;
		public System.Collections.Generic.List<ZvitInterface.PartnerInfo> UpdatedRecords;
		public System.DateTime stDate;

		public PartnerInfo()
		{
		}

		/// <summary>The partner of the code and branch (dept) whose data is asked for.</summary>
		public PartnerInfo(string edrpou, string dept)
		{
			EDRPOU = edrpou;
			Dept = dept;
		}
	}
}

using System;

namespace ZvitInterface
{
	[Serializable]
	public class PartnerInfo
	{
		public ZvitInterface.PartnerInfo[] AlternativeResolved;
		public System.DateTime BankLicEndDate;
		public System.DateTime DateFrom;
		public ZvitInterface.PartnerCheckDocResult DocCheckResult;
		public System.DateTime? DocDate;
		public System.DateTime LastCertifCheck;
		public ZvitInterface.NaklMoveType MoveType;
		public System.DateTime PartnerQrySendDate;
		public ZvitInterface.PartnerInfo ResolvedPartner;
		public System.DateTime UpdateDate;
		public ZvitInterface.RTFDoc.RefBookUpdateError UpdateError;
		public System.Collections.Generic.List<ZvitInterface.PartnerInfo> UpdatedRecords;
		public bool CheckManualUpdateEdrpou;
		public bool UpdatedFromCertif;
		public bool DFDenied;
		public bool IsNerezident;
		public bool CreatedDuringEDKCheck;
		public bool ProcessFinished;
		public bool IsFailed;
		public bool IsAdding;
		public bool UpdatedFromEDK;
		public bool Altered;
		public bool DocWithKvt;
		public bool IsFailedAnyReason;
		public bool IsInfoUpdated;
		public bool FriendOrFoeVerifFailed;
		public bool IsNotUpdated;
		public long CardCode;
		public long PartnerId;
		public short QryStt;
		public System.DateTime stDate;
		public string ShotName;
		public string Dept;
		public string EDRPOU;
		public string FileName;
		public string Name;
		public string CodeNds;
		public string Nerezident_Num;
		public string IPN;
	}
}

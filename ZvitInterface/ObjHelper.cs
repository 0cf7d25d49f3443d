/*
 * Gives the client one static property per server interface, each resolved through
 * MELVILIAEnvironment.GetObject<T> at the moment the property is read. Nothing is cached here:
 * every read asks the environment again, so whether repeated reads give one instance rests on the
 * environment, and a caller making several calls can keep the reference it got. Some properties
 * ask for the same type (the RTF documents interface, the partner interface) and so return the
 * same thing. The nested SendRoute enum names a route number stored as a byte.
 */
using MELVILIA.Config;

namespace ZvitInterface
{
	/// <summary>
	/// The server objects that the client calls, each taken from the process environment where the
	/// transport has published it (<see cref="MELVILIAEnvironment.GetObject{T}"/>).
	/// </summary>
	public static class ObjHelper
	{
		/// <summary>
		/// A document's route as the registers' ROUTE holds it: 2 the document flow's route (the route whose
		/// documents the editors give the flow's signer checks).
		/// </summary>
		public enum SendRoute : byte
		{
			/// <summary>
			/// A ROUTE value of 2 casts to this member; any other stored number casts to an unnamed
			/// SendRoute value.
			/// </summary>
			DocFlow = 2,
		}

		/// <summary>The automatic processing service (APService) the client works with.</summary>
		public static IAPServiceControl APControl
		{
			// Resolved anew on each read, like every property below; no null check is made on what
			// the environment returns.
			get { return MELVILIAEnvironment.GetObject<IAPServiceControl>(); }
		}

		public static IReps GetReps
		{
			get { return MELVILIAEnvironment.GetObject<IReps>(); }
		}

		public static RTFDoc.IRTFs GetRTFs
		{
			get { return MELVILIAEnvironment.GetObject<RTFDoc.IRTFs>(); }
		}

		/// <summary>
		/// Asks for the same interface type as GetRTFs, so both properties return what the
		/// environment holds for RTFDoc.IRTFs.
		/// </summary>
		public static RTFDoc.IRTFs GetRtfDoc
		{
			get { return MELVILIAEnvironment.GetObject<RTFDoc.IRTFs>(); }
		}

		public static INakl GetNakl
		{
			get { return MELVILIAEnvironment.GetObject<INakl>(); }
		}

		public static IManageUsersData GetManageUsersData
		{
			get { return MELVILIAEnvironment.GetObject<IManageUsersData>(); }
		}

		public static IManageRolesData GetManageRolesData
		{
			get { return MELVILIAEnvironment.GetObject<IManageRolesData>(); }
		}

		public static IUser GetUser
		{
			get { return MELVILIAEnvironment.GetObject<IUser>(); }
		}

		public static RTFDoc.IRTFTmpl GetRTFTmpl
		{
			get { return MELVILIAEnvironment.GetObject<RTFDoc.IRTFTmpl>(); }
		}

		public static ICert GetCert
		{
			get { return MELVILIAEnvironment.GetObject<ICert>(); }
		}

		public static IGlobalConfig GetGlobalConfig
		{
			get { return MELVILIAEnvironment.GetObject<IGlobalConfig>(); }
		}

		public static IGovQry GetGovQry
		{
			get { return MELVILIAEnvironment.GetObject<IGovQry>(); }
		}

		public static IOrg GetOrg
		{
			get { return MELVILIAEnvironment.GetObject<IOrg>(); }
		}

		public static IRefBook GetRefBook
		{
			get { return MELVILIAEnvironment.GetObject<IRefBook>(); }
		}

		public static ILinckNunber GetLinckNunber
		{
			get { return MELVILIAEnvironment.GetObject<ILinckNunber>(); }
		}

		public static IPartner GetPartner
		{
			get { return MELVILIAEnvironment.GetObject<IPartner>(); }
		}

		/// <summary>
		/// Resolves IPartner exactly as GetPartner does; either name reaches the same lookup.
		/// </summary>
		public static IPartner GetIPartner
		{
			get { return MELVILIAEnvironment.GetObject<IPartner>(); }
		}

		public static IAppendixTELDANEX GetAppendixTELDANEX
		{
			get { return MELVILIAEnvironment.GetObject<IAppendixTELDANEX>(); }
		}

		public static IAccessToForms GetAccessToForms
		{
			get { return MELVILIAEnvironment.GetObject<IAccessToForms>(); }
		}

		public static IBlockResource GetBlockedResource
		{
			get { return MELVILIAEnvironment.GetObject<IBlockResource>(); }
		}

		public static IWebSupport GetWebSupport
		{
			get { return MELVILIAEnvironment.GetObject<IWebSupport>(); }
		}

		/// <summary>
		/// UniImp and several properties below drop the Get prefix; the name differs but the lookup
		/// is the same GetObject call.
		/// </summary>
		public static IUniImp UniImp
		{
			get { return MELVILIAEnvironment.GetObject<IUniImp>(); }
		}

		public static IZMail GetIMail
		{
			get { return MELVILIAEnvironment.GetObject<IZMail>(); }
		}

		public static IJournalEvents GetJournalEvents
		{
			get { return MELVILIAEnvironment.GetObject<IJournalEvents>(); }
		}

		public static IProgress Progress
		{
			get { return MELVILIAEnvironment.GetObject<IProgress>(); }
		}

		public static IAppendix8 GetAppendix8
		{
			get { return MELVILIAEnvironment.GetObject<IAppendix8>(); }
		}

		public static IComparison GetComparison
		{
			get { return MELVILIAEnvironment.GetObject<IComparison>(); }
		}

		/// <summary>
		/// Types from the Archive, RTFDoc and Adm namespaces go through the same lookup as the
		/// plain ones.
		/// </summary>
		public static Archive.IRDHistory GetRDHistory
		{
			get { return MELVILIAEnvironment.GetObject<Archive.IRDHistory>(); }
		}

		public static ICachedRolesManager GetCachedRolesManager
		{
			get { return MELVILIAEnvironment.GetObject<ICachedRolesManager>(); }
		}

		/// <summary>
		/// Comes from the RTFDoc namespace and is a different type from ICert, so the two are
		/// looked up separately.
		/// </summary>
		public static RTFDoc.IRTFSignSettings SignSettings
		{
			get { return MELVILIAEnvironment.GetObject<RTFDoc.IRTFSignSettings>(); }
		}

		public static ISevOvv SevOvv
		{
			get { return MELVILIAEnvironment.GetObject<ISevOvv>(); }
		}

		public static IContribution GetContribution
		{
			get { return MELVILIAEnvironment.GetObject<IContribution>(); }
		}

		public static IDocCryptCert DocCryptCert
		{
			get { return MELVILIAEnvironment.GetObject<IDocCryptCert>(); }
		}

		public static ICheck Check
		{
			get { return MELVILIAEnvironment.GetObject<ICheck>(); }
		}

		public static INBUStat NBUStat
		{
			get { return MELVILIAEnvironment.GetObject<INBUStat>(); }
		}

		public static ICorpGalsaRix GetCorpGalsaRix
		{
			get { return MELVILIAEnvironment.GetObject<ICorpGalsaRix>(); }
		}

		public static ISIURSpr GetSIUR
		{
			get { return MELVILIAEnvironment.GetObject<ISIURSpr>(); }
		}

		public static IPersonSpr GetPersons
		{
			get { return MELVILIAEnvironment.GetObject<IPersonSpr>(); }
		}

		public static IZStream GetZStream
		{
			get { return MELVILIAEnvironment.GetObject<IZStream>(); }
		}

		public static IFRTmpl GetRFTmpl
		{
			get { return MELVILIAEnvironment.GetObject<IFRTmpl>(); }
		}

		public static ISubscribe GetSubscribe
		{
			get { return MELVILIAEnvironment.GetObject<ISubscribe>(); }
		}

		public static IExciseLicense ExciseLicense
		{
			get { return MELVILIAEnvironment.GetObject<IExciseLicense>(); }
		}

		public static ISpecOp GetSpecOp
		{
			get { return MELVILIAEnvironment.GetObject<ISpecOp>(); }
		}

		public static IFiscalAcc FiscalAcc
		{
			get { return MELVILIAEnvironment.GetObject<IFiscalAcc>(); }
		}

		/// <summary>
		/// Arc and GetRDHistory both come from the Archive namespace but are different interfaces,
		/// each looked up on its own.
		/// </summary>
		public static Archive.IArchive Arc
		{
			get { return MELVILIAEnvironment.GetObject<Archive.IArchive>(); }
		}

		public static ISysLog GetSysLog
		{
			get { return MELVILIAEnvironment.GetObject<ISysLog>(); }
		}

		public static Adm.IAdmConsole AdmConsole
		{
			// Returns whatever the environment gives at this moment, as the rest do.
			get { return MELVILIAEnvironment.GetObject<Adm.IAdmConsole>(); }
		}
	}
}

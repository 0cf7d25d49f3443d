using System;

namespace ZvitInterface
{
	[Serializable]
	public class CertUtils
	{
		/// <summary>
		/// The signer's role a certificate is for, by its type (the DocSignState the register keeps in SIGNLEVEL);
		/// unknown when the type names no signer's role.
		/// </summary>
		public static string TypeToStr(int type, string unknown)
		{
			switch ((DocSignState)type)
			{
				case DocSignState.SIGN_DIRECTOR:
					return Doc.DocSigner.Directors;
				case DocSignState.SIGN_ACCOUNTANT:
					return Doc.DocSigner.Accountant;
				case DocSignState.SIGN_EMPLOYEE:
					return Doc.DocSigner.Employee;
				case DocSignState.SIGN_INDIVIDUAL:
					return Doc.DocSigner.Individual;
				case DocSignState.SIGN_REGISTRATOR:
					return Doc.DocSigner.Recorder;
				case DocSignState.SIGN_STAMP:
					return Doc.DocSigner.Stamp;
				case DocSignState.SIGN_COMPLITE_ANYBODY:
				case DocSignState.SIGN_ANYBODY:
					return Doc.DocSigner.Anybody;
				default:
					return unknown;
			}
		}

		/// <summary>The role of a certificate whose extended key usage carries its type; the types are numbered as in TypeToStr.</summary>
		public static string Type7ToStr(int type, string unknown)
		{
			return TypeToStr(type, unknown);
		}
	}
}

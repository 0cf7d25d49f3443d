using System;

namespace ZvitInterface
{
	[Serializable]
	public class DocSignHelper
	{
		// The names of the signers' kinds. The first commit holds no texts for them; each is the plain wording of
		// its name.
		public static string DirString
		{
			get { return "Dir"; }
		}

		public static string BuhString
		{
			get { return "Buh"; }
		}

		public static string StampCertType
		{
			get { return "Stamp cert type"; }
		}

		public static string EmployeeString
		{
			get { return "Employee"; }
		}

		public static string RegistratorString
		{
			get { return "Registrator"; }
		}

		public static string SignAnybodyNotStampString
		{
			get { return "Sign anybody not stamp"; }
		}

		public static string PhysString
		{
			get { return "Phys"; }
		}
	}
}

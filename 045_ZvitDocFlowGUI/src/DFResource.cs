using System.Drawing;

namespace ZvitDocFlowGUI
{
	/// <summary>
	/// The texts and the picture of the document flow's registers that its files read. The first commit holds none of
	/// them: each text is the plain wording of its name with the places the callers' string.Format fills, and
	/// empty16x16 is what its name says, an empty 16x16 picture (a list's default image).
	/// </summary>
	internal static class DFResource
	{
		internal static string DatesRange
		{
			get { return "Dates range {0} - {1}"; }
		}

		internal static string ErrMaxLim
		{
			get { return "Err max lim"; }
		}

		internal static string ErrValIncorrect
		{
			get { return "Err val incorrect"; }
		}

		internal static string ManyDocsOpen
		{
			get { return "Many docs open {0} {1}"; }
		}

		internal static string Period
		{
			get { return "Period {0}"; }
		}

		internal static string ProcLimExp
		{
			get { return "Proc lim exp"; }
		}

		internal static string RIncoming
		{
			get { return "R incoming"; }
		}

		internal static string ROutgoint
		{
			get { return "R outgoint"; }
		}

		internal static string WarnCopyIncoming
		{
			get { return "Warn copy incoming"; }
		}

		internal static Bitmap empty16x16
		{
			get { return new Bitmap(16, 16); }
		}
	}
}

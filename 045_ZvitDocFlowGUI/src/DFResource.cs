using System.Drawing;

namespace ZvitDocFlowGUI
{
	/// <summary>
	/// The texts and the picture of the document flow's registers that its files read. The first commit holds none of
	/// them: each text is the plain wording of its name in Ukrainian with the places the callers' string.Format fills, and
	/// empty16x16 is what its name says, an empty 16x16 picture (a list's default image).
	/// </summary>
	internal static class DFResource
	{
		internal static string DatesRange
		{
			get { return "Дати з {0} по {1}"; }
		}

		internal static string ErrMaxLim
		{
			get { return "Значення не може перевищувати 1000 годин."; }
		}

		internal static string ErrValIncorrect
		{
			get { return "Неправильне значення."; }
		}

		internal static string ManyDocsOpen
		{
			get { return "Вибрано документів: {0}; одночасно можна відкрити не більше {1}."; }
		}

		internal static string Period
		{
			get { return "Період: {0}"; }
		}

		internal static string ProcLimExp
		{
			get { return "Строк обробки минув"; }
		}

		internal static string RIncoming
		{
			get { return "Вхідні"; }
		}

		internal static string ROutgoint
		{
			get { return "Вихідні"; }
		}

		internal static string WarnCopyIncoming
		{
			get { return "Вхідні документи не копіюються."; }
		}

		internal static Bitmap empty16x16
		{
			get { return new Bitmap(16, 16); }
		}
	}
}

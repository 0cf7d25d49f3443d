using System;

namespace ZvitInterface
{
	[Serializable]
	public class SignInfo
	{
		public string Name;

		public ZvitInterface.DocSignState SignState;
		public string[] Signers;
		/// <summary>The signing level of each named signer, by the signer's place in Signers; where it is shorter, the stage's own level.</summary>
		public int[] SignersLevel;
		public bool SendEmail;
		public bool SaveNextStt;
		/// <summary>The set of signatures of the user's settings that this stage comes from; null when none.</summary>
		public SignSettingsItem SettingsItem;

		public SignInfo()
		{
		}

		public SignInfo(DocSignState signState, string[] signers = null)
		{
			SignState = signState;
			Signers = signers;
		}

		/// <summary>
		/// The name of the stage's signer at that place in Signers: the stage's Name (the one name a stage keeps), else
		/// the signer's code; null when there is no such signer.
		/// </summary>
		public string GetSignerName(int index)
		{
			if (Signers == null || index < 0 || index >= Signers.Length)
				return Name;
			return string.IsNullOrEmpty(Name) ? Signers[index] : Name;
		}

		/// <summary>Whether this sign stage is the given state.</summary>
		public bool ContainsState(DocSignState state)
		{
			return SignState == state;
		}

		/// <summary>Whether any stage of the sign queue is the given state.</summary>
		public static bool ContainsState(System.Collections.Generic.IEnumerable<SignInfo> queue, DocSignState state)
		{
			if (queue == null)
				return false;
			foreach (SignInfo info in queue)
				if (info != null && info.ContainsState(state))
					return true;
			return false;
		}

		/// <summary>What a stage asks of its signer, put before the signer's name: an approval or a signature.</summary>
		public static string GetStatePfx(DocSignState state)
		{
			return state == DocSignState.ControllerIncToSign || state == DocSignState.Reader ? "погодження " : "підпис ";
		}
	}
}

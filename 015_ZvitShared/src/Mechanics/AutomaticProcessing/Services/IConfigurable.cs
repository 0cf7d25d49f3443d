namespace ZvitShared.Mechanics.AutomaticProcessing.Services
{
	/// <summary>The setup of the sending services: whether the firm's keys are already with them.</summary>
	public interface IConfigurable
	{
		bool AreKeysUploaded(long firmCode);
	}
}

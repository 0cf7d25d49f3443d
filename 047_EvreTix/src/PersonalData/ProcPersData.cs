using System.Collections.Generic;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.PersonalData
{
    /// <summary>
    /// The processing of personal data (DocManager.ProcessPersData): the user's consent to the terms of the processing
    /// of personal data, asked once and kept in the user's settings.
    /// </summary>
    public class ProcPersData
    {
        private const string ConfigName = nameof(PersonalData);
        private const string ConsentKey = "consent";

        public void ProcessPersData()
        {
            Dictionary<string, string> config = UserConfig.GetConfig(ConfigName);
            if (config.ContainsKey(ConsentKey))
                return;
            DialogResult answer = MsgBox.Show("Я ознайомлений та погоджуюсь з умовами обробки персональних даних", Client.Globals.PrgName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (answer != DialogResult.Yes)
                return;
            config[ConsentKey] = "1";
            UserConfig.SaveConfig(ConfigName, config);
        }
    }
}

using ZvitData;

namespace ZvitServerData
{
    /// <summary>
    /// An organisation's signing sets by area (SIGNSETTINGS), as the signing settings (UCSignSettings) edit them: a row
    /// for each signer of a stage (NUM) of an area (HBSIGNSCODE, the ZFormPartSubSys), the stage's role
    /// (CMPLSIGNERCODE, the DocSignState), in the order they were written.
    /// </summary>
    public interface ISignSettingsData
    {
        /// <summary>The organisation's rows, by area, stage and the order they were written.</summary>
        SignSetDS.AllSettingsDataTable GetAllSettings(long org);

        /// <summary>Writes the rows in place of the organisation's earlier ones.</summary>
        void UpdateAllSettings(long org, SignSetDS.AllSettingsDataTable table);
    }
}

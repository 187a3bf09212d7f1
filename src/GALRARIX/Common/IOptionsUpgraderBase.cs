namespace GALRARIX.Common
{
    /// <summary>
    /// What OptionsUpgradePrompt needs of an upgrader; the program's own upgrader interface adds
    /// the method that copies the settings.
    /// </summary>
    public interface IOptionsUpgraderBase
    {
        string PreviousVersionProgramName { get; }

        bool CanUpgradeFromPreviousVersion();
    }
}

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts
{
    /// <summary>
    /// The settings section of the my account screen.
    /// </summary>
    public interface IMyTorrariaSettingsSection : IMyTorrariaSection
    {
    }
}

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts
{
    /// <summary>
    /// The total cost of ownership purchases section of the my account screen.
    /// </summary>
    public interface IMyTorrariaTcoSection : IMyTorrariaSection
    {
    }
}

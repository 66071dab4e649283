namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts
{
    /// <summary>
    /// The parking history section of the my account screen.
    /// </summary>
    public interface IMyTorrariaParkingHistorySection : IMyTorrariaSection
    {
    }
}

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts
{
    /// <summary>
    /// The premium report purchases section of the my account screen.
    /// </summary>
    public interface IMyTorrariaPremiumSection : IMyTorrariaSection
    {
    }
}

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts
{
    /// <summary>
    /// The purchases section of the my account screen.
    /// </summary>
    public interface IMyTorrariaPurchasesSection : IMyTorrariaSection
    {
    }
}

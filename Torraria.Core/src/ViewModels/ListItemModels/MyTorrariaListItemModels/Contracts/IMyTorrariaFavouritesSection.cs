namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts
{
    /// <summary>
    /// The favourite cars section of the my account screen.
    /// </summary>
    public interface IMyTorrariaFavouritesSection : IMyTorrariaSection
    {
    }
}

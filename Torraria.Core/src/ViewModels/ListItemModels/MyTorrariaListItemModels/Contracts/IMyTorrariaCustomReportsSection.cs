namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts
{
    /// <summary>
    /// The custom reports section of the my account screen.
    /// </summary>
    public interface IMyTorrariaCustomReportsSection : IMyTorrariaSection
    {
    }
}

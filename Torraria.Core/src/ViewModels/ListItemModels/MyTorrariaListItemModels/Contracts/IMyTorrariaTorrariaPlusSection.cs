namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts
{
    /// <summary>
    /// The Torraria+ subscription section of the my account screen.
    /// </summary>
    public interface IMyTorrariaTorrariaPlusSection : IMyTorrariaSection
    {
    }
}

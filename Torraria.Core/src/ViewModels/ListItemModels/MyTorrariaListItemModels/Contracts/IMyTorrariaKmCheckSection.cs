namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts
{
    /// <summary>
    /// The kilometer check purchases section of the my account screen.
    /// </summary>
    public interface IMyTorrariaKmCheckSection : IMyTorrariaSection
    {
    }
}

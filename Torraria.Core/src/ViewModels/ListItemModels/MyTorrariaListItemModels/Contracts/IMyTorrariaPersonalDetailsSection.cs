namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts
{
    /// <summary>
    /// The personal details and account section of the my account screen.
    /// </summary>
    public interface IMyTorrariaPersonalDetailsSection : IMyTorrariaSection
    {
    }
}

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts
{
    /// <summary>
    /// The credits section of the my account screen.
    /// </summary>
    public interface IMyTorrariaCreditsSection : IMyTorrariaSection
    {
    }
}

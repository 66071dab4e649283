namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts
{
    /// <summary>
    /// The market valuations section of the my account screen.
    /// </summary>
    public interface IMyTorrariaMarketValuationsSection : IMyTorrariaSection
    {
    }
}

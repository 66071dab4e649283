namespace Torraria.Core.ViewModels.ListItemModels.Contracts
{
    /// <summary>
    /// Button row drawn in the secondary button style.
    /// </summary>
    public interface ISecondaryButtonCell : IButtonCell
    {
    }
}

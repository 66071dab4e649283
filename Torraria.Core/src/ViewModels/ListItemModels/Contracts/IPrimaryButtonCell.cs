namespace Torraria.Core.ViewModels.ListItemModels.Contracts
{
    /// <summary>
    /// Button row drawn in the primary button style.
    /// </summary>
    public interface IPrimaryButtonCell : IButtonCell
    {
    }
}

namespace Torraria.Core.ViewModels.ListItemModels.Contracts
{
    /// <summary>
    /// Secondary button row that shows a spinner while IsBusy is true.
    /// </summary>
    public interface ISecondaryLoadingButton : IButtonCell
    {
    }
}

/*
 * List row contract with three read-only strings, two link texts and a joining word, plus one
 * async command per link.
 */
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.Contracts
{
    public interface IPrivacyAndTermsAndConditionsCell : IListItem
    {
        string PrivacyStatementText { get; }
        string TermsAndConditionsText { get; }
        string AndText { get; }
        IMvxAsyncCommand TermsAndConditionsCommand { get; }
        IMvxAsyncCommand PrivacyStatementCommand { get; }
    }
}

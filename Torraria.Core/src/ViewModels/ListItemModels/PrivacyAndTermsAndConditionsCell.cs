/*
 * A cell for the privacy-and-terms sentence. It supplies three localized text fragments and two
 * commands, and each command opens one URL from the given promotion in the system browser through
 * Xamarin.Essentials.
 */
using Torraria.Core.Localization.Translations;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Models.Payments;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Xamarin.Essentials;

namespace Torraria.Core.ViewModels.ListItemModels
{
    public class PrivacyAndTermsAndConditionsCell : MvxNotifyPropertyChanged, IPrivacyAndTermsAndConditionsCell
    {
        public PrivacyAndTermsAndConditionsCell(ProductPromotion productPromotion)
        {
            // The URL is read from productPromotion each time the command runs, not at
            // construction. A null promotion therefore fails only on execution.
            TermsAndConditionsCommand = new MvxAsyncCommand(async () =>
            {
                await Browser.OpenAsync(productPromotion.TermsAndConditionsUrl);
            });

            PrivacyStatementCommand = new MvxAsyncCommand(async () =>
            {
                await Browser.OpenAsync(productPromotion.PrivacyStatementUrl);
            });
        }
        public string PrivacyStatementText => AppResources.PrivacyPolicy;

        public string TermsAndConditionsText => AppResources.TermsAndConditions;

        public string AndText => AppResources.And;

        public IMvxAsyncCommand TermsAndConditionsCommand { get; }

        public IMvxAsyncCommand PrivacyStatementCommand { get; }
    }
}

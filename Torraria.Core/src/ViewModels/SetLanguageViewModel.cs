/*
 * Lets the user pick one of the configured accepted languages and apply it. Initialize builds one
 * list item per accepted language and marks the current one. LanguageSelectedCommand moves the
 * selection mark. SaveLanguageCommand passes the marked item's ISO name to the localization
 * service behind a loading indicator, then closes the view. CancelCommand closes the view without
 * saving.
 */
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.ListItemModels;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Settings;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Torraria.Core.ViewModels
{
    public class SetLanguageViewModel : NavigationViewModel
    {
        private readonly ILocalizationService _localizationService;
        private readonly IUserDialogService _userDialogService;

        public string LanguageLabel => AppResources.Language;

        public SetLanguageViewModel(IMvxLogProvider mvxLogProvider, IMvxNavigationService mvxNavigationService, ILocalizationService localizationService, IUserDialogService userDialogService) : base(mvxLogProvider, mvxNavigationService)
        {
            // Only this dependency is null-checked; the dialog service is stored as given.
            _localizationService = localizationService ?? throw new ArgumentNullException(nameof(localizationService));
            _userDialogService = userDialogService;

            LanguageSelectedCommand = new MvxCommand<ISetLanguageListItemModel>(LanguageSelected);
            SaveLanguageCommand = new MvxAsyncCommand(SaveLanguage);
            CancelCommand = new MvxAsyncCommand(Cancel);

            Title = AppResources.Language;
        }

        public override Task Initialize()
        {
            var currentLanguage = _localizationService.GetCurrentLanguage();
            // ToList builds the items once, so later IsSelected changes land on the same objects
            // the view is bound to rather than on freshly projected copies.
            SetLanguageListItemModels = Config.AcceptedLanguages.Select(al => new SetLanguageListItemModel(al) { IsSelected = currentLanguage == al }).OfType<ISetLanguageListItemModel>().ToList();

            return base.Initialize();
        }

        public string CancelLabel => AppResources.Cancel;
        public string SaveLabel => AppResources.Save;
        private IList<ISetLanguageListItemModel> _setLanguageListItemModels;

        public IList<ISetLanguageListItemModel> SetLanguageListItemModels
        {
            get => _setLanguageListItemModels;
            set
            {
                if (Equals(SetLanguageListItemModels, value)) return;
                _setLanguageListItemModels = value;

                RaisePropertyChanged(() => SetLanguageListItemModels);
            }
        }

        public IMvxCommand<ISetLanguageListItemModel> LanguageSelectedCommand { get; }

        private void LanguageSelected(ISetLanguageListItemModel selectedSetLanguageListItemModel)
        {
            // Every item is revisited, so the items whose IsoLanguageName equals the tapped one
            // become selected and all others are cleared. This leaves a single choice as long as
            // the names in the list are unique.
            foreach (var lItem in SetLanguageListItemModels)
            {
                lItem.IsSelected = lItem.IsoLanguageName == selectedSetLanguageListItemModel.IsoLanguageName;
            }
        }

        public IMvxAsyncCommand SaveLanguageCommand { get; }

        private async Task SaveLanguage()
        {
            _userDialogService.ShowLoading(AppResources.Loading);
            // If no item is selected, the null-conditional yields null, and null is what
            // SetNewLanguage receives.
            await _localizationService.SetNewLanguage(SetLanguageListItemModels.FirstOrDefault(x => x.IsSelected)?.IsoLanguageName);
            _userDialogService.HideLoading();

            // The view closes only after the new language has been set and the loading indicator
            // hidden.
            await NavigationService.Close(this);
        }

        public IMvxAsyncCommand CancelCommand { get; }

        private async Task Cancel()
        {
            await NavigationService.Close(this);
        }
    }
}

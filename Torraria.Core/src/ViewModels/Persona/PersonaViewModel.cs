/*
 * Lets the user choose a persona and saves that choice through the persona service. Initialize
 * first loads the stored persona id from the preferences cache, then builds five fixed options
 * with translated texts. Each option's command calls SelectPersona, which updates the bound id and
 * hands it to the persona service straight away. Save closes the page only once the service
 * reports a persona as set; otherwise it shows an alert and stays open.
 */
namespace Torraria.Core.ViewModels.Persona
{
    using Torraria.Services.Services.Contracts;
    using Localization.Translations;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System;
    using MvvmCross.Commands;
    using MvvmCross.Logging;
    using MvvmCross.Navigation;
    using Domain.Contracts;
    using Services.Contracts;

    public class PersonaViewModel : NavigationViewModel<PersonaViewModelParameter, PersonaViewModelResponse>
    {
        private readonly IPersonaService _personaService;
        private readonly IPreferencesCache _preferencesCache;
        private readonly IUserDialogService _userDialogService;
        private List<PersonaOption> _personaOptions;
        private string _selectedCarSpotterPersonaId;

        public PersonaViewModel(IMvxLogProvider mvxLogProvider, IMvxNavigationService mvxNavigationService, IPreferencesCache preferencesCache,
            IPersonaService personaService, IUserDialogService userDialogService) : base(mvxLogProvider, mvxNavigationService)
        {
            _preferencesCache = preferencesCache;
            _personaService = personaService;
            _userDialogService = userDialogService;
            SaveCommand = new MvxAsyncCommand(Save);
        }

        public string PersonaRequestTitleLabel => AppResources.PersonaRequestTitle;
        public string PersonaRequestDescriptionLabel => AppResources.PersonaRequestDescription;
        public string SaveLabel => AppResources.Save;
        public List<PersonaOption> PersonaOptions
        {
            get => _personaOptions;
            private set
            {
                // Equals on two lists compares references, so any newly built list always counts
                // as a change and raises the notification.
                if (Equals(PersonaOptions, value))
                    return;

                _personaOptions = value;
                RaisePropertyChanged(() => PersonaOptions);
            }
        }

        public string SelectedPersonaId
        {
            get => _selectedCarSpotterPersonaId;
            private set
            {
                // Ordinal comparison: two nulls count as equal, and ids that differ only by letter
                // case count as different.
                if (string.Equals(_selectedCarSpotterPersonaId, value, StringComparison.Ordinal))
                    return;

                _selectedCarSpotterPersonaId = value;
                RaisePropertyChanged(() => SelectedPersonaId);
            }
        }

        public IMvxAsyncCommand SaveCommand { get; }

        /// <summary>
        /// The check asks the persona service, not the local SelectedPersonaId, so a persona the
        /// service already holds lets the page close even if nothing was tapped here.
        /// </summary>
        private async Task Save()
        {
            if (!_personaService.HasSetPersona())
            {
                await _userDialogService.AlertAsync(AppResources.PleaseSelectAPersona);
                return;
            }

            // The response carries no data; the choice has already been handed to the persona
            // service by SelectPersona.
            await NavigationService.Close(this, new PersonaViewModelResponse());
        }

        /// <summary>
        /// Returns a completed task only to fit the Func&lt;Task&gt; shape that MvxAsyncCommand
        /// needs; the work itself is synchronous.
        /// </summary>
        private Task SelectPersona(string personaId)
        {
            SelectedPersonaId = personaId;
            _personaService.SetUserPersonaId(personaId);

            return Task.CompletedTask;
        }

        /// <summary>
        /// The parameter type has no members, so there is nothing to prepare.
        /// </summary>
        public override void Prepare(PersonaViewModelParameter parameter)
        {
        }

        public override Task Initialize()
        {
            // The cached id is loaded before the options are built, so the saved choice is
            // available when the list first binds.
            SetSelectedPersonaIdFromCache();
            SetPersonaOptions();

            return base.Initialize();
        }

        private void SetSelectedPersonaIdFromCache()
        {
            // Returns whatever the cache holds for this key, which may be null if nothing was
            // stored.
            SelectedPersonaId = _preferencesCache.Get("PersonaIdCacheKey");
        }

        private void SetPersonaOptions()
        {
            // The order here is the display order; adding a persona means adding its id here, and
            // its translations must be available through the persona service.
            PersonaOptions = new List<PersonaOption>
            {
                CreatePersonaOption("car_spotter"),
                CreatePersonaOption("car_buyer"),
                CreatePersonaOption("garage_worker"),
                CreatePersonaOption("insurer"),
                CreatePersonaOption("other")
            };
        }

        private PersonaOption CreatePersonaOption(string carSpotterPersonaId)
        {
            // The lambda captures this call's parameter, so each option's command selects its own
            // id, for example tapping the insurer option calls SelectPersona with the id insurer.
            return new PersonaOption(_personaService.GetUsersPersonaTitleTranslation(carSpotterPersonaId), _personaService.GetUsersPersonaDescriptionTranslation(carSpotterPersonaId), carSpotterPersonaId,
                new MvxAsyncCommand(() => SelectPersona(carSpotterPersonaId)));
        }
    }

    public class PersonaViewModelParameter
    {
    }

    public class PersonaViewModelResponse
    {
    }
}

/*
 * Lets the user pick which car lists hold a car found by its license plate, then closes with a
 * result that tells the caller whether the lists were saved. Prepare stores the plate. Initialize
 * loads the car report and builds the list items through the factory. Tapping an item either
 * prompts for a new list, which is created and followed by a full reload through Initialize, or
 * flips that item's in-list flag in memory. Nothing is written to the list service until Save goes
 * through the items and closes; Cancel closes with false.
 */
using Torraria.Core.Factories;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.ListItemModels.AddToListListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.CarLists;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Torraria.Core.ViewModels.AddCarToLists
{
    public class AddCarToListViewModel : NavigationViewModel<AddCarToListViewModelParameter, AddCarToListViewModelResult>
	{
        private readonly ICarService _carService;
		private readonly ICarListService _carListService;
        private readonly IMyCarService _myCarService;
        private readonly IUserDialogService _userDialogService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IAppReviewService _appReviewService;
        /// <summary>
        /// Set by Prepare and read by Initialize, which MvvmCross calls after Prepare; it is read
        /// again on every reload after a new list is created.
        /// </summary>
        private string _licensePlateNumber;
		/// <summary>
		/// Car from the last loaded report. It is null when the report or its car is missing, and
		/// is passed as is to the list factory and to list creation.
		/// </summary>
		private Domain.Models.CarReports.Car _car;

        public AddCarToListViewModel(ICarService carService,
			ICarListService carListService,
            IUserDialogService userDialogService,
            IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            IAnalyticsService analyticsService,
            IAppReviewService appReviewService, 
            IMyCarService myCarService) : base(mvxLogProvider, mvxNavigationService)
        {
            _carService = carService;
			_carListService = carListService;
            _userDialogService = userDialogService;
            _analyticsService = analyticsService;
            _appReviewService = appReviewService;
            ListItemSelectedCommand = new MvxAsyncCommand<IListItem>(ListItemSelected);
            SaveCommand = new MvxAsyncCommand(Save);
            CancelCommand = new MvxAsyncCommand(Cancel);
            _myCarService = myCarService;


        }

		public override void Prepare(AddCarToListViewModelParameter parameter)
		{
			_licensePlateNumber = parameter.LicensePlateNumber;
		}

        /// <summary>
        /// CreateNewList also runs this so that the new list appears. Any failure while loading
        /// closes this view model with ListChanged false, and the loading indicator is hidden
        /// whether loading succeeded or failed.
        /// </summary>
        public override async Task Initialize()
        {
            try
            {
                _userDialogService.ShowLoading(AppResources.Loading);

                var carReport = await _carService.GetCarReport(_licensePlateNumber);
                _car = carReport?.Car;
                AddCarToListList = await AddCarToListListFactory.GenerateAddCarToListList(_carListService, _myCarService, _car);
            }
            catch (Exception e)
            {
				await NavigationService.Close(this, new AddCarToListViewModelResult(false));
			}
            finally
            {
                _userDialogService.HideLoading();
            }
        }

        IEnumerable<IListItem> addCarToListList;

        public IEnumerable<IListItem> AddCarToListList
        {
            get => addCarToListList;
            set
            {
                // Skips the change notification when the new sequence is equal to the current one
                // by Equals.
                if (Equals(AddCarToListList, value))
                {
                    return;
                }

                addCarToListList = value;
                RaisePropertyChanged(() => AddCarToListList);
            }
        }

        public string OkayLabel => AppResources.Okay;

        public string CancelLabel => AppResources.Cancel;

        public IMvxAsyncCommand CancelCommand { get; }

        public IMvxAsyncCommand SaveCommand { get; }

        /// <summary>
        /// Writes every add-to-list item back through the list service, then closes with
        /// ListChanged true. OfType leaves out items of other types, such as the create-list entry.
        /// </summary>
        private async Task Save()
        {
            try
            {
                var carListItems = AddCarToListList?.OfType<IAddToListListItemModel>();

                // Nothing has been loaded yet, so it returns before the loading indicator is
                // shown.
                if (carListItems == null)
                    return;

                _userDialogService.ShowLoading(AppResources.Loading);

                // Select is lazy, so each item's Save starts only when the loop below reaches it,
                // and the writes run one after another in list order. If a write throws, the later
                // items are not written and the view does not close, but finally still hides the
                // loader.
                var updateCarListTasks = carListItems.Select(cl => cl.Save(_carListService));

                if (updateCarListTasks == null)
                {
                    _appReviewService.DecreasePositiveExperience(Decrease.LowExperience);
                    return;
                }

                foreach (var updateCarListTask in updateCarListTasks)
                {
                    await Task.WhenAll(updateCarListTask);
                }

                _appReviewService.IncreasePositiveExperience(Increase.HighExperience);

                await NavigationService.Close(this, new AddCarToListViewModelResult(true));
            }
            finally
            {
                _userDialogService.HideLoading();
            }
        }

        private async Task Cancel()
        {
            await NavigationService.Close(this, new AddCarToListViewModelResult(false));
        }

        public MvxAsyncCommand<IListItem> ListItemSelectedCommand { get; }

		/// <summary>
		/// Routes a tap by item type. The create-list entry opens the name prompt. An add-to-list
		/// item only toggles its flag in memory until Save. Any other type throws
		/// NotSupportedException.
		/// </summary>
		async Task ListItemSelected(IListItem listItem)
		{
            if (listItem is ICreateListListItem)
            {
                await CreateNewList();
                return;
            }

            if (listItem is IAddToListListItemModel addCarToListListItem)
            {
                addCarToListListItem.CarIsInList = !addCarToListListItem.CarIsInList;
                return;
            }

            throw new NotSupportedException("ListItemSelected in AddCarToListViewModel does not support the listItem type");
        }

        /// <summary>
        /// Asks for a list name, creates a list from that name and the current car, then rebuilds
        /// all items through Initialize.
        /// </summary>
        private async Task CreateNewList()
        {
            var promptConfig = new Acr.UserDialogs.PromptConfig
            {
                OkText = AppResources.Okay,
                CancelText = AppResources.Cancel,
                Title = AppResources.CreateNewList,
                Placeholder = AppResources.Title,
            };

            var promptResponse =
                await _userDialogService.PromptAsync(promptConfig);

            // A dismissed prompt, a cancel or an empty name creates nothing. Only null or empty
            // text is rejected, so a name of only spaces gets through.
            if (promptResponse == null || !promptResponse.Ok || string.IsNullOrEmpty(promptResponse.Text))
            {
                return;
            }

            try
            {
                _userDialogService.ShowLoading(AppResources.Loading);

                var newCarList = await _carListService.CreateCarList(promptResponse.Text, _car);

                // Initialize replaces AddCarToListList with fresh items from the factory, so
                // toggles on the old items that were not saved are dropped.
                await Initialize();
            }
            catch (Exception)
            {

            }
            finally
            {
                _userDialogService.HideLoading();
            }
        }
    }
}

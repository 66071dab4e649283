/*
 * Lets the user create a named car list. It prompts for a title, rejects cancelled or empty input,
 * checks the title against the existing custom lists, and only then asks the list service to
 * create it. Loading is shown during the service calls, and a duplicate name or a failure ends in
 * an alert and a null result.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Models.CarLists;
using Torraria.Services.Services.Contracts;

namespace Torraria.Core.Services
{
    public class CustomListService : ICustomListService
    {
        private readonly ICarListService _carListService;
        private readonly IUserDialogService _userDialogService;

        public CustomListService(ICarListService carListService, IUserDialogService userDialogService)
        {
            _carListService = carListService;
            _userDialogService = userDialogService;
        }

        public async Task<CarList> CreateCustomReport()
        {
            CarList newList = new CarList();
            var promptConfig = new PromptConfig
            {
                Title = AppResources.CreateNewList,
                OkText = AppResources.Okay,
                CancelText = AppResources.Cancel,
                Placeholder = AppResources.Title,
            };

            var promptResponse = await _userDialogService.PromptAsync(promptConfig);
            // A null response, a cancel or an empty title all return null without touching the
            // list service; whitespace-only text passes this check.
            if (promptResponse == null || string.IsNullOrEmpty(promptResponse.Text) || !promptResponse.Ok) return null;

            try
            {
                _userDialogService.ShowLoading(AppResources.Loading);

                var carLists = await _carListService.GetCustomCarLists();
                // String.Equals here is ordinal and case-sensitive, so with an existing list
                // "Work", entering "work" passes and creates a second list. A list whose Title is
                // null would throw and land in the catch below.
                if (carLists.Any(cl => cl.Title.Equals(promptResponse.Text)))
                {
                    // Loading is closed before awaiting the alert; the finally block hides it
                    // again on the way out.
                    _userDialogService.HideLoading();
                    var listAlreadyExistsText = string.Format(AppResources.ListWithNameAlreadyExists, promptResponse.Text);
                    await _userDialogService.AlertAsync(listAlreadyExistsText);
                    return null;
                }
                
                newList = await _carListService.CreateCarList(promptResponse.Text);
            }
            catch (Exception)
            {
                _userDialogService.HideLoading();
                await _userDialogService.AlertAsync(AppResources.SomethingWentWrongPleaseRetry);
                return null;
            }
            finally
            {
                _userDialogService.HideLoading();
            }

            // If creation throws, the error is shown and null is returned instead of a list.
            return newList;
        }
    }
}

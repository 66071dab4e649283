/*
 * Routes the user to custom vehicle reports: opening the default report, creating a new one within
 * a configured maximum count, or viewing one by id. The entry point checks for a default first,
 * then the count limit, and otherwise falls through to creation. Each path loads data from the
 * custom report service behind a loading indicator, then navigates with the report as the screen
 * parameter.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.CustomVehicleReports;
using Torraria.Core.ViewModels.ReportConfiguration;
using Torraria.Domain.Models.CustomReportConfigurations;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Navigation;

namespace Torraria.Core.Services
{
    public class CustomReportNavigationService : ICustomReportNavigationService
    {
        private readonly IMvxNavigationService _mvxNavigationService;
        private readonly ICustomReportService _customReportService;
        private readonly IUserDialogService _userDialogService;

        public CustomReportNavigationService(
            IMvxNavigationService mvxNavigationService,
            ICustomReportService customReportService,
            IUserDialogService userDialogService)
        {
            _mvxNavigationService = mvxNavigationService;
            _customReportService = customReportService;
            _userDialogService = userDialogService;
        }

        public async Task EditOrCreateDefaultCustomReport()
        {
            // A stored default id wins: the user goes straight to that report, even when the count
            // limit is already reached.
            var defaultCustomReport = await _customReportService.GetDefaultCustomReportId();
            if (defaultCustomReport != null)
            {
                await ViewCustomReport(defaultCustomReport.Value);
                return;
            }

            var customReports = await _customReportService.GetCustomReports();
            // At the limit the user is sent to the report configuration screen instead of creating
            // a report. For example, with a limit of 3 and three saved reports, 3 >= 3 takes this
            // branch.
            if (customReports.Count >= Config.MaxNumberCustomReports)
            {
                await _mvxNavigationService.Navigate<ReportConfigurationViewModel>();
                return;
            }

            await CreateNewCustomReport();
        }

        /// <summary>
        /// Repeats the limit check, so direct callers are also capped; here, reaching the limit
        /// shows an alert instead of redirecting.
        /// </summary>
        public async Task CreateNewCustomReport()
        {
            _userDialogService.ShowLoading(AppResources.Loading);

            var customReports = await _customReportService.GetCustomReports();
            if (customReports.Count >= Config.MaxNumberCustomReports)
            {
                _userDialogService.HideLoading();
                var alertConfig = new AlertConfig
                {
                    Title = AppResources.MaxCustomReportsReached,
                    Message = AppResources.MaxCustomReportsReachedMessage,
                };
                await _userDialogService.AlertAsync(alertConfig);
                return;
            }

            CustomReport newCustomReport = await _customReportService.GetNewCustomReport();

            // Loading is hidden before the null check, so a missing new report returns quietly
            // without leaving the indicator up.
            _userDialogService.HideLoading();
            if (newCustomReport == null) return;

            await _mvxNavigationService.Navigate<
                CustomVehicleReportViewModel,
                CustomVehicleReportViewModelParameter,
                CustomVehicleReportViewModelResult>(new CustomVehicleReportViewModelParameter(newCustomReport));
        }

        public async Task ViewCustomReport(Guid id)
        {
            _userDialogService.ShowLoading(AppResources.Loading);

            var customReport = await _customReportService.GetCustomReport(id);

            _userDialogService.HideLoading();
            // An unknown id or a failed load just returns, with no message to the user.
            if (customReport == null) return;

            await _mvxNavigationService.Navigate<
                CustomVehicleReportViewModel, 
                CustomVehicleReportViewModelParameter,
                CustomVehicleReportViewModelResult>(new CustomVehicleReportViewModelParameter(customReport));
        }
    }
}

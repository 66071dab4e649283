/*
 * Manages a user's custom reports through a remote client and keeps the report list in a custom
 * report cache. Create, update and delete go to the client first. Only when the client reports
 * success is the cached list forced to reload, so later reads see the change. The cache also holds
 * one default report title; every change to it, and deleting the report that carries it, clears
 * all car report caching. Reading the default title drops it when the user has no active tier
 * subscription.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using AutoMapper;
using Torraria.Services.Caching.Contracts;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Dto.CustomReportConfigurations;
using DomainCustomReport = Torraria.Domain.Models.CustomReportConfigurations.CustomReport;

namespace Torraria.Services.Services
{
    class CustomReportService : ICustomReportService, IUserDataCommandListener
    {
        private readonly IMapper _mapper;

        private readonly ICustomReportClient _customReportClient;

        private readonly ICustomReportCache _customReportsCache;

        private readonly ICarReportCache _carReportCache;

        private readonly ITorrariaTierSubscriptionService _torrariaTierSubscriptionService;

        public CustomReportService(IMapper mapper, ICustomReportClient customReportClient, ICustomReportCache customReportsCache, ICarReportCache carReportCache, ITorrariaTierSubscriptionService torrariaTierSubscriptionService)
        {
            _mapper = mapper;
            _customReportClient = customReportClient;
            _customReportsCache = customReportsCache;
            _carReportCache = carReportCache;
            _torrariaTierSubscriptionService = torrariaTierSubscriptionService;
        }


        public async Task<bool> CreateCustomReport(DomainCustomReport customReport)
        {
            bool isCreated = await _customReportClient.CreateCustomReport(_mapper.Map<CustomReportDto>(customReport)).ConfigureAwait(false);

            if (!isCreated)
            {
                return false;
            }

            await _customReportsCache.GetCustomReports(true).ConfigureAwait(false);

            return true;
        }

        public async Task<bool> DeleteCustomReport(Guid id)
        {
            // The report is looked up in the cached list before deleting, because its title is
            // needed afterwards to tell whether it was the default. An id not in the list gives
            // null, and the default is then left alone.
            DomainCustomReport customReport = await GetCustomReport(id).ConfigureAwait(false);
            bool deleted = await _customReportClient.DeleteCustomReport(id).ConfigureAwait(false);

            if (deleted && IsDefaultCustomReportTitle(customReport?.Title)){
                _customReportsCache.RemoveDefaultCustomReportTitle();
                _carReportCache.RemoveAllCarReportCaching();
            }

            if (deleted)
            {
                // The reload is skipped when the client reports failure, leaving the cached list
                // as it was.
                await GetCustomReports(true).ConfigureAwait(false);
            }

            return deleted;
        }

        public Task<IList<DomainCustomReport>> GetCustomReports(bool refresh = false, bool failSilently = false)
        {
            return _customReportsCache.GetCustomReports(refresh, failSilently);
        }


        public async Task<DomainCustomReport> GetNewCustomReport()
        {
            CustomReportDto customReportDto = await _customReportClient.GetNewCustomReport().ConfigureAwait(false);

            if (customReportDto is null)
            {
                return null;
            }

            DomainCustomReport customReport = _mapper.Map<DomainCustomReport>(customReportDto);
            // Reports built from the client's template are flagged as new; a null DTO returns null
            // without mapping.
            customReport.IsNewCustomReport = true;

            return customReport;
        }

        public async Task<bool> UpdateCustomReport(DomainCustomReport customReport)
        {
            CustomReportDto customReportDto = _mapper.Map<CustomReportDto>(customReport);
            bool updated = await _customReportClient.UpdateCustomReport(customReportDto).ConfigureAwait(false);

            if (!updated)
            {
                return false;
            }

            await GetCustomReports(true).ConfigureAwait(false);

            return true;
        }


        public bool IsDefaultCustomReportTitle(string title)
        {
            // Null or empty titles never match; otherwise the title must equal the cached default
            // exactly, so with default "Weekly" the title "weekly" gives false.
            return !string.IsNullOrEmpty(title) && _customReportsCache?.GetDefaultCustomReportTitle()?.Equals(title) == true;
        }

        public async Task<DomainCustomReport> GetCustomReport(Guid id, bool refresh = false)
        {
            IList<DomainCustomReport> customReports = await GetCustomReports(refresh).ConfigureAwait(false);

            // Searches the cached list unless refresh is set, and returns null when no report has
            // the id.
            return customReports.FirstOrDefault(cr => cr.Id == id);
        }

        public void SetDefaultCustomReportTitle(string title, bool setAsDefault)
        {
            // Unsetting only clears the default when this title currently holds it, so passing
            // false for a different title keeps the existing default.
            if (setAsDefault)
            {   
                SetDefaultCustomReportTitle(title);
            }else if (IsDefaultCustomReportTitle(title)){
                RemoveDefaultCustomReportTitle();
            }
        }

        public void SetDefaultCustomReportTitle(string title)
        {
            _customReportsCache.SetDefaultCustomReportTitle(title);
            _carReportCache.RemoveAllCarReportCaching();
        }

        public void RemoveDefaultCustomReportTitle()
        {
            _customReportsCache.RemoveDefaultCustomReportTitle();
            _carReportCache.RemoveAllCarReportCaching();
        }

        public async Task<Guid?> GetDefaultCustomReportId()
        {
            string customReportTitle = _customReportsCache.GetDefaultCustomReportTitle();
            IList<DomainCustomReport> customReports = await GetCustomReports(false).ConfigureAwait(false);

            // The default is resolved by title against the cached list without reloading; no match
            // gives null.
            return customReports.FirstOrDefault(cr => cr.Title.Equals(customReportTitle))?.Id  ;
        }

        public async Task<string> GetDefaultCustomReporTitle()
        {
            string title = _customReportsCache.GetDefaultCustomReportTitle();

            if (string.IsNullOrEmpty(title))
            {
                return string.Empty;
            }

            // A stored title is kept only while the subscription is active. With no active
            // subscription the title is removed, car report caching is cleared and an empty string
            // is returned.
            bool hasActiveTorrariaTierSubscription = await _torrariaTierSubscriptionService.HasActiveTorrariaTierSubscription().ConfigureAwait(false);
            if (!hasActiveTorrariaTierSubscription)
            {
                RemoveDefaultCustomReportTitle();
                return string.Empty;
            }

            return title;
        }

        public Task InitializeData()
        {
            // Preloads the list from the cache without forcing a reload, with failSilently set.
            return GetCustomReports(false, true);
        }
    }
}

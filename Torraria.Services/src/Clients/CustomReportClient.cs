/*
 * Create, read, update and delete calls for custom report layouts, each routed through the base
 * Call with a function key from Config. Write calls turn the HTTP response into a bool that is
 * false when offline or on any handled failure. GetNewCustomReport returns the DTO or null, and
 * GetCustomReports substitutes an empty list for null. Only GetCustomReports can run at
 * Speculative priority and with a shorter timeout; the others use UserInitiated and the base ten
 * second default.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Domain.Contracts;
using Torraria.Dto.CustomReportConfigurations;
using Torraria.Dto;
using Torraria.Services.APIs;
using Torraria.Services.APIs.CustomReportApi;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Logging;
using Refit;
using Xablu.WebApiClient;
using Xablu.WebApiClient.Enums;

namespace Torraria.Services.Clients
{
    /// <summary>
    /// Custom report layout calls; writes report success as a bool.
    /// </summary>
    class CustomReportClient: ApiClient<ICustomReportApi>, ICustomReportClient
    {
        public CustomReportClient(
            IApiExceptionHandlerService apiExceptionHandlerService,
            IHeadersService headersService,
            IConnectivityService connectivityService,
            IMvxLog mvxLog) : base(apiExceptionHandlerService, headersService, connectivityService, mvxLog)
        {
            
        }
        
        public async Task<bool> CreateCustomReport(CustomReportDto customReportDto)
        {
            // Returns false rather than throwing; any exception has already gone to the handler as
            // a non-silent, user-initiated failure.
            var response = await Call(api => api.CreateCustomReport(Config.CreateCustomReportFunctionKey, customReportDto), priority: Priority.UserInitiated).ConfigureAwait(false);

            return response?.IsSuccessStatusCode ?? false;
        }
        
        public async Task<bool> DeleteCustomReport(Guid id)
        {
            // The id is sent as given, with no local check for Guid.Empty.
            var response = await Call(api => api.DeleteCustomReport(Config.DeleteCustomReportFunctionKey, id), priority: Priority.UserInitiated).ConfigureAwait(false);
            
            return response?.IsSuccessStatusCode ?? false;
        }

        /// <summary>
        /// Uses a 5 second timeout, half the default, and never returns null: failure gives an
        /// empty list.
        /// </summary>
        public async Task<List<CustomReportDto>> GetCustomReports(bool failSilently)
        {
            // With failSilently set, failures go to the handler as background ones.
            var response = await Call(api => api.GetCustomReports(Config.GetCustomReportsFunctionKey), timeout: 5, priority: failSilently ? Priority.Speculative : Priority.UserInitiated).ConfigureAwait(false);

            // Callers cannot tell an empty list from the server apart from a failed or offline
            // call.
            return response ?? new List<CustomReportDto>();
        }

        /// <summary>
        /// Returns null if the call fails.
        /// </summary>
        public Task<CustomReportDto> GetNewCustomReport()
            => Call(api => api.GetNewCustomReport(Config.GetNewCustomReportFunctionKey), priority: Priority.UserInitiated);

        public async Task<bool> UpdateCustomReport(CustomReportDto customReportDto)
        {
            // Same success mapping as CreateCustomReport; only the function key and endpoint
            // differ.
            var response = await Call(api => api.UpdateCustomReport(Config.UpdateCustomReportFunctionKey, customReportDto), priority: Priority.UserInitiated).ConfigureAwait(false);
            
            return response?.IsSuccessStatusCode ?? false;
        }
    }
}

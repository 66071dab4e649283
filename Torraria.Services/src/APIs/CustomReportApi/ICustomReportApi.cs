/*
 * Declares the Refit contract for custom report configurations: create, update, list and delete,
 * plus GetNewCustomReport, which posts only the function key and returns a CustomReportDto.
 * Create, update and delete return ApiResponse<object>, so callers check the status; the two read
 * calls return DTOs directly.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Dto.CustomReportConfigurations;
using Refit;

namespace Torraria.Services.APIs.CustomReportApi
{
    public interface ICustomReportApi : IApi
    {
        [Post("/customreport/create")]
        Task<ApiResponse<object>> CreateCustomReport([AliasAs("functionKey")] string createCustomReportFunctionKey, [Body] CustomReportDto customReportDto);

        [Post("/customreport/update")]
        Task<ApiResponse<object>> UpdateCustomReport([AliasAs("functionKey")] string updateCustomReportFunctionKey, [Body] CustomReportDto customReportDto);

        [Post("/customreport/new")]
        Task<CustomReportDto> GetNewCustomReport([AliasAs("functionKey")] string getNewCustomReportFunctionKey);

        [Post("/customreport/list")]
        Task<List<CustomReportDto>> GetCustomReports(
            [AliasAs("functionKey")] string getCustomReportsFunctionKey);

        /// <summary>
        /// The id goes as the customReportId query parameter, not as a body.
        /// </summary>
        [Post("/customreport/delete")]
        Task<ApiResponse<object>> DeleteCustomReport(
            [AliasAs("functionKey")] string deleteCustomReportFunctionKey, [AliasAs("customReportId")] Guid id);
    }
}

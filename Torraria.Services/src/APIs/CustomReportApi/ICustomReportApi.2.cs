/*
 * Refit contract to create, read, update and delete custom report definitions, each call carrying
 * the key as code.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Dto.CustomReportConfigurations;
using Polly;
using Refit;

namespace Torraria.Services.APIs.CustomReportApi
{
    public interface ICustomReportApi
    {
        /// <summary>
        /// Creation uses PUT, the same verb as UpdateCustomReport, so only the routes tell the two
        /// apart. Both return just a status.
        /// </summary>
        [Put("/CreateCustomReport")]
        Task<ApiResponse<object>> CreateCustomReport([AliasAs("code")] string createCustomReportFunctionKey,
                                                     [Body] CustomReportDto customReportDto);

        /// <summary>
        /// Identifies the report by a Guid sent as the id query parameter.
        /// </summary>
        [Delete("/DeleteCustomReport")]
        Task<ApiResponse<object>> DeleteCustomReport([AliasAs("code")] string deleteCustomReportFunctionKey,
                                                          [AliasAs("id")] Guid id);

        [Get("/GetCustomReports")]
        Task<List<CustomReportDto>> GetCustomReports([AliasAs("code")] string getCustomReportsFunctionKey);

        /// <summary>
        /// Takes only the key and returns a single CustomReportDto, whereas GetCustomReports
        /// returns a list.
        /// </summary>
        [Get("/GetNewCustomReport")]
        Task<CustomReportDto> GetNewCustomReport([AliasAs("code")] string getNewCustomReportFunctionKey);

        [Put("/UpdateCustomReport")]
        Task<ApiResponse<object>> UpdateCustomReport([AliasAs("code")] string updateCustomReportFunctionKey,
                                                     [Body] CustomReportDto customReportDto);
    }
}

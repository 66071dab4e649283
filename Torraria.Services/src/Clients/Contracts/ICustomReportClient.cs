/*
 * Declares create, read, update and delete calls for custom report configurations; writes return
 * bool, deletion is by Guid, and GetNewCustomReport takes no arguments.
 */
using Torraria.Dto.CustomReportConfigurations;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Services.Clients.Contracts
{
    public interface ICustomReportClient
    {
        Task<bool> CreateCustomReport(CustomReportDto customReportDto);

        Task<bool> DeleteCustomReport(Guid id);

        Task<List<CustomReportDto>> GetCustomReports(bool failSilently);

        Task<CustomReportDto> GetNewCustomReport();

        Task<bool> UpdateCustomReport(CustomReportDto customReportDto);
    }
}

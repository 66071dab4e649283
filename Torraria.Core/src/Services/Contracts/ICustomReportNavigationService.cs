/*
 * Declares three awaitable navigation steps for custom reports: create a new one, view one by its
 * Guid id, and edit or create the default one.
 */
using System;
using System.Threading.Tasks;

namespace Torraria.Core.Services.Contracts
{
    public interface ICustomReportNavigationService
    {
        Task CreateNewCustomReport();

        Task ViewCustomReport(Guid id);

        Task EditOrCreateDefaultCustomReport();
    }
}

/*
 * Declares the domain-level custom report service, which is also an IUserDataCommandListener, with
 * create, read, update and delete calls and a default report tracked by title.
 */
using Torraria.Domain.Models.CustomReportConfigurations;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Services.Services.Contracts
{
    public interface ICustomReportService : IUserDataCommandListener
    {
        Task<bool> CreateCustomReport(CustomReport customReport);

        Task<bool> DeleteCustomReport(Guid id);

        Task<IList<CustomReport>> GetCustomReports(bool refresh = false, bool failSilently = false);

        Task<CustomReport> GetCustomReport(Guid id, bool refresh = false);

        Task<CustomReport> GetNewCustomReport();

        Task<bool> UpdateCustomReport(CustomReport customReport);

        /// <summary>
        /// Returns a nullable Guid, so the absence of a default can come back as null.
        /// </summary>
        Task<Guid?> GetDefaultCustomReportId();

        Task<string> GetDefaultCustomReporTitle();

        void SetDefaultCustomReportTitle(string title);

        /// <summary>
        /// Overload that adds a setAsDefaultReport flag to the one-argument form.
        /// </summary>
        void SetDefaultCustomReportTitle(string title, bool setAsDefaultReport);

        void RemoveDefaultCustomReportTitle();

        bool IsDefaultCustomReportTitle(string title);
    }
}

using Torraria.Dto.Extensions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Torraria.Dto.CustomReportConfigurations
{
    /// <summary>
    /// Server-driven layout of a report: quick-check cells and sections, each ordered by its own
    /// Position.
    /// </summary>
    public class CustomReportDto
    {
        /// <summary>
        /// Configuration unique identifier
        /// </summary>
        [JsonProperty("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Configuration title
        /// Eg. car report
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// Quick check cell sections 
        /// </summary>
        [JsonProperty("quick_check_cells")]
        public IList<CustomReportQuickCheckCellDto> QuickCheckCells { get; set; }

        /// <summary>
        /// Collection of sections in the custom report
        /// </summary>
        [JsonProperty("report_sections")]
        public IList<CustomReportSectionDto> ReportSections { get; set; }

        /// <summary>
        /// Collections print as their type name only, not their items.
        /// </summary>
        public override string ToString()
        {
            return this.ToDetailedString();
        }
    }
}

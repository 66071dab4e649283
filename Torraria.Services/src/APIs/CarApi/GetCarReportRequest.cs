/*
 * Holds the inputs for a car report request as read-only properties that are set once in the
 * constructor, with the function key passed to the ApiFunctionRequest base. Each property carries
 * an AliasAs name that Refit uses when it serializes the request.
 */
using Refit;
using System;

namespace Torraria.Services.APIs.CarApi
{
    public class GetCarReportRequest : ApiFunctionRequest
    {
        /// <summary>
        /// Stores the arguments as given, without checks, so a null plate or code passes straight
        /// through.
        /// </summary>
        public GetCarReportRequest(string functionKey,
            string licensePlateNumber,
            bool isPremium,
            bool isTorrariaPlusSubscriber,
            bool hasTcoReport,
            string atlCode,
            Guid? customReportId
            ) : base(functionKey)
        {
            LicensePlateNumber = licensePlateNumber;
            IsPremium = isPremium;
            IsTorrariaPlusSubscriber = isTorrariaPlusSubscriber;
            HasTcoReport = hasTcoReport;
            AtlCode = atlCode;
            CustomReportId = customReportId;
        }

        [AliasAs("licensePlateNumber")]
        public string LicensePlateNumber { get; }

        [AliasAs("isPremium")]
        public bool IsPremium { get; }

        /// <summary>
        /// The wire name isTorrariaPlus differs from the property name; keep the alias when
        /// renaming.
        /// </summary>
        [AliasAs("isTorrariaPlus")]
        public bool IsTorrariaPlusSubscriber { get; }

        [AliasAs("hasTco")]
        public bool HasTcoReport { get; }

        [AliasAs("atlCode")]
        public string AtlCode { get; }

        /// <summary>
        /// Nullable, so a request may carry no custom report id at all.
        /// </summary>
        [AliasAs("customReportId")]
        public Guid? CustomReportId { get; }
    }
}

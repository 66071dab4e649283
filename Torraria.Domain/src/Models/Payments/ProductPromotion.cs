using Torraria.Dto;
using System.Collections.Generic;

namespace Torraria.Domain.Models.Payments
{
    /// <summary>
    /// Texts and links for a subscription offer screen, which can be switched off per platform.
    /// </summary>
    public class ProductPromotion
    {
        //! The product code for the promotion
        public string? ProductCode { get; set; }

        //! The promotion title
        public string Title { get; set; }

        //! The promotion subtitle
        public string Subtitle { get; set; }

        //! The promotion points
        public List<KeyValuePair<TorrariaIcon, string>>? Points { get; set; }

        //! The text for the start subscription button
        public string StartSubscriptionText { get; set; }

        //! The text for the start subscription secondary button
        public string? StartSubscriptionSecondaryText { get; set; }

        //! Is promotion disabled from Apple prespective 
        public bool DisableApplePromotion { get; set; }

        //! Is promotion disabled from Android prespective 
        public bool DisableAndroidPromotion { get; set; }

        //! Privacy statement url
        public string PrivacyStatementUrl { get; set; }

        //! Terms and conditions url
        public string TermsAndConditionsUrl { get; set; }
    }
}

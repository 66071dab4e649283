using System;

namespace Torraria.Domain.Models.NewsFeed
{
    /// <summary>
    /// A news feed item, optionally carrying links, a video, a badge and a promotion window.
    /// </summary>
    public class NewsArticle
    {
        //! Unique Id
        public Guid Id { get; set; }

        //! Title
        public string Title { get; set; }

        //! Description
        public string Description { get; set; }

        //! Language abbreviation eg nl, en. Eg: https://www.nationaliteitenlijst.nl/
        public string Language { get; set; }

        //! Indication if user feedback is requested on the news item
        public bool RequestFeedback { get; set; }

        //! Date of creation
        public DateTime CreatedDate { get; set; }

        //! End of the applicability
        public DateTime? EndDate { get; set; }

        //! Text of the website link
        public string WebsiteUrlText { get; set; }

        //! Weblink
        public string WebsiteUrl { get; set; }

        //! Navigation URL to navigate within ithe app
        public string AppNavigationUrl { get; set; }

        //! Text to navigate in the app to navigate
        public string AppNavigationText { get; set; }

        //! Webt location of the video
        public string VideoUrlText { get; set; }

        //! Weblin of the the video
        public string VideoUrl { get; set; }

        //! Url of the image to show
        public string ImageUrl { get; set; }

        //! Badge text to appear
        public string BadgeText { get; set; }

        //! Badge color to appear, hex colors only allowed
        public string BadgeColorRgba { get; set; }

        //! Badge text color to appear, hex colors only allowed
        public string BadgeTextColorRgba { get; set; }

        //! Indication if article has been read
        public bool IsRead { get; set; }

        //! Date starts a product promotion
        public DateTime? PromotionStarts { get; set; }

        //! Date stops a product promotion
        public DateTime? PromotionEnds { get; set; }

        //! Text used for product promotion start
        public string PromotionStartsText { get; set; }

        //! Text used for product promotion ends
        public string PromotionEndsText { get; set; }
    }
}

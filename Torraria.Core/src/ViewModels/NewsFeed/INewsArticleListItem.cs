/*
 * News article row keyed by a Guid. It carries text, read and feedback flags, language, dates,
 * three link targets each with its own caption, an image URL, badge styling, and four async
 * commands.
 */
using System;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.NewsFeed
{
    public interface INewsArticleListItem : IListItem
    {
        Guid Id { get; set; }
        string Title { get; set; }
        string Description { get; set; }
        bool IsRead { get; set; }
        string Language { get; set; }
        bool RequestFeedback { get; set; }
        DateTime CreatedDate { get; set; }
        /// <summary>
        /// Read-only text form of CreatedDate, with no setter on the contract.
        /// </summary>
        string CreatedDateText { get; }
        /// <summary>
        /// Nullable, so an article may have no end date.
        /// </summary>
        DateTime? EndDate { get; set; }
        string WebsiteUrlText { get; set; }
        string WebsiteUrl { get; set; }
        string AppNavigationUrl { get; set; }
        string AppNavigationText { get; set; }
        string VideoUrlText { get; set; }
        string VideoUrl { get; set; }
        string ImageUrl { get; set; }

        string BadgeText { get; set; }
        string BadgeColorRgba { get; set; }
        string BadgeTextColorRgba { get; set; }

        IMvxAsyncCommand VisitWebsiteCommand { get; set; }
        IMvxAsyncCommand ViewVideoCommand { get; set; }
        IMvxAsyncCommand AppNavigationCommand { get; set; }
        IMvxAsyncCommand SendFeedbackCommand { get; set; }

        string SendFeedbackText { get; set; }
        /// <summary>
        /// Read-only caption paired with the settable OfferEndsValueLabel below.
        /// </summary>
        string OfferEndsKeyLabel { get; }
        string OfferEndsValueLabel { get; set; }
    }
}

/*
 * Holds the bindable state of one news feed article for a list cell: its text, links, media, badge
 * styling, dates and the commands the cell can run. Every setter returns early when the value is
 * unchanged, so bindings see a notification only for a real change. Strings compare ordinally, so
 * a difference only in case still counts as a change. The commands and texts are assigned from
 * outside, and the item adds no logic beyond formatting the created date.
 */
using MvvmCross;
using MvvmCross.Commands;
using System;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.Localization.Translations;
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels.NewsFeed
{
	public class NewsArticleListItem : MvxNotifyPropertyChanged, INewsArticleListItem
	{
		public Guid Id
		{
			get => _id;
			set
			{
				if (_id == value)
				{
					return;
				}

				_id = value;
				RaisePropertyChanged(() => Id);
			}
		}
		
		public string Title
		{
			get => _title;
			set
			{
				if (string.Equals(_title, value, StringComparison.Ordinal))
				{
					return;
				}

				_title = value;
				RaisePropertyChanged(() => Title);
			}
		}
		
		public string Description
		{
			get => _description;
			set
			{
				if (string.Equals(_description, value, StringComparison.Ordinal))
				{
					return;
				}

				_description = value;
				RaisePropertyChanged(() => Description);
			}
		}

		public bool IsRead
		{
			get => _isRead;
			set
			{
				if (_isRead == value)
				{
					return;
				}

				_isRead = value;
				RaisePropertyChanged(() => IsRead);
			}
		}

		public string Language
		{
			get => _language;
			set
			{
				if (string.Equals(_language, value, StringComparison.Ordinal))
				{
					return;
				}

				_language = value;
				RaisePropertyChanged(() => Language);
			}
		}

		/// <summary>
		/// Only a flag. SendFeedbackCommand and SendFeedbackText are separate properties, and this
		/// setter does not touch them.
		/// </summary>
		public bool RequestFeedback
		{
			get => _requestFeedback;
			set
			{
				if (_requestFeedback == value)
				{
					return;
				}

				_requestFeedback = value;
			    RaisePropertyChanged(() => RequestFeedback);
			}
		}

		/// <summary>
		/// Also raises CreatedDateText, because that text is computed from this date and has no
		/// setter of its own to announce a change. DateTime.Equals compares ticks only, so a value
		/// that differs just in Kind counts as unchanged.
		/// </summary>
		public DateTime CreatedDate
		{
			get => _createdDate;
			set
			{
				if (DateTime.Equals(_createdDate, value))
				{
					return;
				}

				_createdDate = value;
				RaisePropertyChanged(() => CreatedDateText);
				RaisePropertyChanged(() => CreatedDate);
			}
		}

		/// <summary>
		/// object.Equals boxes both nullable values, so two nulls are equal and null versus a date
		/// is a change. OfferEndsValueLabel is not updated here and must be set separately.
		/// </summary>
		public DateTime? EndDate
		{
			get => _endDate;
			set
			{
				if (Equals(EndDate, value))
				{
					return;
				}

				_endDate = value;
				RaisePropertyChanged(() => EndDate);
			}
		}

		/// <summary>
		/// This display text pairs with WebsiteUrl, but the two are set and announced
		/// independently, as are the video and app-navigation pairs below.
		/// </summary>
		public string WebsiteUrlText
		{
			get => _websiteUrlText;
			set
			{
                if (string.Equals(_websiteUrlText, value, StringComparison.Ordinal))
				{
					return;
				}

				_websiteUrlText = value;
				RaisePropertyChanged(() => WebsiteUrlText);
			}
		}

		public string WebsiteUrl
		{
			get => _websiteUrl;
			set
			{
				if (string.Equals(_websiteUrl, value, StringComparison.Ordinal))
				{
					return;
				}

				_websiteUrl = value;
				RaisePropertyChanged(() => WebsiteUrl);
			}
		}

		public string AppNavigationUrl
		{
			get => _appNavigationUrl;
			set
			{
                if (string.Equals(_appNavigationUrl, value, StringComparison.Ordinal))
				{
					return;
				}

				_appNavigationUrl = value;
				RaisePropertyChanged(() => AppNavigationUrl);
			}
		}

		public string AppNavigationText
		{
			get => _appNavigationText;
			set
			{
				if (string.Equals(_appNavigationText, value, StringComparison.Ordinal))
				{
					return;
				}

				_appNavigationText = value;
				RaisePropertyChanged(() => AppNavigationText);
			}
		}

		public string VideoUrlText
		{
			get => _videoUrlText;
			set
			{
				if (string.Equals(_videoUrlText, value, StringComparison.Ordinal))
				{
					return;
				}

				_videoUrlText = value;
				RaisePropertyChanged(() => VideoUrlText);
			}
		}

		public string VideoUrl
		{
			get => _videoUrl;
			set
			{
				if (string.Equals(_videoUrl, value, StringComparison.Ordinal))
				{
					return;
				}

				_videoUrl = value;
				RaisePropertyChanged(() => VideoUrl);
			}
		}

		public string ImageUrl
		{
			get => _imageUrl;
			set
			{
				if (string.Equals(_imageUrl, value, StringComparison.Ordinal))
				{
					return;
				}

				_imageUrl = value;
				RaisePropertyChanged(() => ImageUrl);
			}
		}
		
		public string BadgeText
		{
			get => _badgeText;
			set
			{
				if (string.Equals(_badgeText, value, StringComparison.Ordinal))
				{
					return;
				}

				_badgeText = value;
				RaisePropertyChanged(() => BadgeText);
			}
		}

		/// <summary>
		/// Both badge colors are kept as strings and passed on as given, since this class neither
		/// parses nor checks them.
		/// </summary>
		public string BadgeColorRgba
		{
			get => _badgeColorRgba;
			set
			{
				if (string.Equals(_badgeColorRgba, value, StringComparison.Ordinal))
				{
					return;
				}

				_badgeColorRgba = value;
				RaisePropertyChanged(() => BadgeColorRgba);
			}
		}

		public string BadgeTextColorRgba
		{
			get => _badgeTextColorRgba;
			set
			{
				if (string.Equals(_badgeTextColorRgba, value, StringComparison.Ordinal))
				{
					return;
				}

				_badgeTextColorRgba = value;
				RaisePropertyChanged(() => BadgeTextColorRgba);
			}
		}
		
		/// <summary>
		/// Recomputed on every read using the current culture's month names: a two-digit day, the
		/// abbreviated month, a comma and a four-digit year. It relies on the CreatedDate setter to
		/// announce any change.
		/// </summary>
		public string CreatedDateText => CreatedDate.ToString("dd MMM, yyyy");

		/// <summary>
		/// All four commands are supplied from outside and compared with Equals, so reassigning the
		/// same instance raises nothing.
		/// </summary>
		public IMvxAsyncCommand VisitWebsiteCommand
		{
			get => _visitWebsiteCommand;
			set
			{
				if (Equals(_visitWebsiteCommand, value))
				{
					return;
				}

				_visitWebsiteCommand = value;
				RaisePropertyChanged(() => VisitWebsiteCommand);
			}
		}

		public IMvxAsyncCommand ViewVideoCommand
		{
			get => _viewVideoCommand;
			set
			{
				if (Equals(_viewVideoCommand, value))
				{
					return;
				}

				_viewVideoCommand = value;
				RaisePropertyChanged(() => ViewVideoCommand);
			}
		}

		public IMvxAsyncCommand AppNavigationCommand
		{
			get => _appNavigationCommand;
			set
			{
				if (Equals(_appNavigationCommand, value))
				{
					return;
				}

				_appNavigationCommand = value;
				RaisePropertyChanged(() => AppNavigationCommand);
			}
		}

		public IMvxAsyncCommand SendFeedbackCommand
		{
		    get => _sendFeedbackCommand;
		    set
			{
				if (Equals(_sendFeedbackCommand, value))
				{
					return;
				}

				_sendFeedbackCommand = value;
				RaisePropertyChanged(() => SendFeedbackCommand);
			}
		}

		public string SendFeedbackText
		{
			get => _sendFeedbackText;
			set
			{
				if (string.Equals(_sendFeedbackText, value, StringComparison.Ordinal))
				{
					return;
				}

                _sendFeedbackText = value;
				RaisePropertyChanged(() => SendFeedbackText);
			}
		}
        
		/// <summary>
		/// A fixed localized caption read on each get. Only the value shown beside it,
		/// OfferEndsValueLabel, is settable.
		/// </summary>
		public string OfferEndsKeyLabel => AppResources.OfferEnds;

		public string OfferEndsValueLabel
		{
			get => _offerEndsValueLabel;
			set
			{
				if (string.Equals(_offerEndsValueLabel, value, StringComparison.Ordinal))
				{
					return;
				}

				_offerEndsValueLabel = value;
				RaisePropertyChanged(() => OfferEndsValueLabel);
			}
		}

		/// <summary>
		/// Backing fields for the notifying properties above. Writing one directly would skip that
		/// property's change notification.
		/// </summary>
		private Guid _id;
		private IMvxAsyncCommand _appNavigationCommand;
		private string _appNavigationText;
		private string _appNavigationUrl;
		private IMvxAsyncCommand _sendFeedbackCommand;
		private string _sendFeedbackText;
		private string _badgeColorRgba;
		private string _badgeText;
		private string _badgeTextColorRgba;
		private string _description;
		private DateTime _createdDate;
		private DateTime? _endDate;
		private string _imageUrl;
		private string _language;
		private bool _requestFeedback;
		private bool _isRead;
		private string _offerEndsValueLabel;
		private string _title;
		private string _videoUrl;
		private string _videoUrlText;
		private IMvxAsyncCommand _viewVideoCommand;
		private string _websiteUrlText;
		private string _websiteUrl;
		private IMvxAsyncCommand _visitWebsiteCommand;
	}
}

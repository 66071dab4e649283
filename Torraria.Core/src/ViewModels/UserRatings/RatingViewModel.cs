/*
 * Drives the app rating dialog, where the user's star rating arrives in a UserRatingFeedback
 * parameter and decides which path is offered. A rating at or above the configured positive
 * threshold leads to the platform review request, and a lower one leads to a feedback form. A zero
 * rating opens the form straight away in Initialize. StarRating's setter refreshes the labels
 * bound to it. Each close this class performs passes a RatingViewModelResult of true, and most
 * exits also tell IAppReviewService to ask again later or never.
 */
using System.Threading.Tasks;
using Torraria.Core.Extensions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.Account;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;

namespace Torraria.Core.ViewModels.UserRatings
{
    public class RatingViewModel : NavigationViewModel<RatingViewModelParameter, RatingViewModelResult>
    {
        /// <summary>
        /// This is the same object as the parameter's UserRatingFeedback; SendFeedback writes the
        /// text and email into it before sending.
        /// </summary>
        private UserRatingFeedback _userRatingFeedback;
        private readonly IAppReviewService _appReviewService;
        private readonly IAppPlatform _appPlatform;
        private readonly ITorrariaAccountService _torrariaAccountService;
        private readonly IUserDialogService _userDialogService;

        #region UpRating / DownRating

        private int _starRating;

        public int StarRating
        {
            get => _starRating;
            set
            {
                // Changing the rating raises change notifications for every property computed from
                // it, since those have no setters of their own.
                if (_starRating == value) return;
                _starRating = value;
                RaisePropertyChanged(nameof(IsPositiveRating));
                RaisePropertyChanged(nameof(Message));
                RaisePropertyChanged(nameof(PositiveActionLabel));
                RaisePropertyChanged(nameof(NotNowLabel));
                RaisePropertyChanged(nameof(OnlyGivingFeedback));
                RaisePropertyChanged(nameof(StarRating));
            }
        }

        /// <summary>
        /// The threshold comes from Config, and a rating below it takes the feedback path in
        /// PositiveAction.
        /// </summary>
        public bool IsPositiveRating => StarRating >= Config.PositiveFiveStarRating;

        public string Message => IsPositiveRating
            ? AppResources.PositiveRatingMessage
            : AppResources.NegativeRatingMessage;
        public string PositiveActionLabel => IsPositiveRating ? AppResources.Rate : AppResources.Feedback;
        /// <summary>
        /// Zero means no star was picked, so the dismiss button reads Cancel instead of Not now.
        /// </summary>
        public string NotNowLabel => StarRating == 0 ? AppResources.Cancel : AppResources.NotNow;
        public IMvxAsyncCommand NotNowCommand { get; }
        public IMvxAsyncCommand PositiveActionCommand { get; }

        public RatingViewModel(
            IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            IAppPlatform appPlatform,
            ITorrariaAccountService torrariaAccountService,
            IAppReviewService appReviewService,
            IUserDialogService userDialogService)
            : base(mvxLogProvider, mvxNavigationService)
        {
            _appReviewService = appReviewService;
            _appPlatform = appPlatform;
            _torrariaAccountService = torrariaAccountService;
            _userDialogService = userDialogService;
            NotNowCommand = new MvxAsyncCommand(NotNow);
            PositiveActionCommand = new MvxAsyncCommand(PositiveAction);
            SendFeedbackCommand = new MvxAsyncCommand(SendFeedback);
            CancelFeedbackCommand = new MvxAsyncCommand(Cancel);
        }

        /// <summary>
        /// Positive ratings request the platform review and mark the app never to ask again before
        /// closing. Lower ratings keep the dialog open and switch it to the feedback form.
        /// </summary>
        private async Task PositiveAction()
        {
            if (IsPositiveRating)
            {
                _appPlatform.RequestAppReview();
                _appReviewService.NeverAskForReview();
                await NavigationService.Close(this, new RatingViewModelResult(true));
            }
            else
            {
                await ShowFeedback();
            }
        }

        /// <summary>
        /// Closes first, then sends a placeholder feedback record carrying the rating and any email
        /// loaded so far, without checking the send result. EmailAddress is null here unless
        /// ShowFeedback has already run.
        /// </summary>
        private async Task NotNow()
        {
            _appReviewService.AskForReviewLater();
            await NavigationService.Close(this, new RatingViewModelResult(true));
            await _appReviewService.SendAppFeedback(
                new UserRatingFeedback
                {
                    Feedback = "*User declined to give feedback or rating*",
                    EmailAddress = EmailAddress,
                    Rating = StarRating
                });
        }

        /// <summary>
        /// Runs before Initialize in the MvvmCross lifecycle, and both the parameter and its
        /// UserRatingFeedback must be non-null. A rating of 0 opens directly in feedback mode.
        /// </summary>
        public override void Prepare(RatingViewModelParameter parameter)
        {
            _userRatingFeedback = parameter.UserRatingFeedback;
            StarRating = _userRatingFeedback.Rating;
            GiveFeedback = StarRating == 0;
        }

        public override async Task Initialize()
        {
            // This also loads the account email for the form, which Prepare cannot do because it
            // is synchronous.
            if (StarRating == 0)
            {
                await ShowFeedback();
            }
        }

        #endregion

        #region Feedback

        private bool _giveFeedback;
        public bool GiveFeedback
        {
            get => _giveFeedback;
            set
            {
                if (_giveFeedback == value) return;
                _giveFeedback = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// True when the dialog opened without a star rating, which Cancel uses to leave review
        /// scheduling alone.
        /// </summary>
        private bool OnlyGivingFeedback => StarRating == 0;
        public string SendLabel => AppResources.Send;
        public string EmailAddressLabel => AppResources.EmailAddress;
        public string FeedbackLabel => AppResources.Feedback;

        private string _feedback;
        public string Feedback
        {
            get => _feedback;
            set
            {
                if (string.Equals(_feedback, value)) return;
                _feedback = value;
                RaisePropertyChanged();
            }
        }

        private string _emailAddress;
        public string EmailAddress
        {
            get => _emailAddress;
            set
            {
                if (string.Equals(_emailAddress, value)) return;
                _emailAddress = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// ShowFeedback sets this to true only when the account has a non-empty email, and the user
        /// may change it afterwards.
        /// </summary>
        private bool _includeEmailAddress;
        public bool IncludeEmailAddress
        {
            get => _includeEmailAddress;
            set
            {
                if (_includeEmailAddress == value) return;
                _includeEmailAddress = value;
                RaisePropertyChanged();
            }
        }
        public string EmailNotNeededLabel => AppResources.EmailNotRequired;
        public IMvxAsyncCommand CancelFeedbackCommand { get; }
        public IMvxAsyncCommand SendFeedbackCommand { get; }

        /// <summary>
        /// Shows the form before the account lookup finishes, then fills EmailAddress from the
        /// account, or with null when no account is returned.
        /// </summary>
        private async Task ShowFeedback()
        {
            GiveFeedback = true;
            var torrariaAccount = await _torrariaAccountService.GetTorrariaAccount(false, false);
            EmailAddress = torrariaAccount?.Email;
            IncludeEmailAddress = !string.IsNullOrEmpty(EmailAddress);
        }

        private async Task SendFeedback()
        {
            // The email is validated only when it is to be included and is not empty, so an
            // included but empty email passes and is sent as empty or null.
            if (IncludeEmailAddress
                && !string.IsNullOrEmpty(EmailAddress)
                && !EmailAddress.IsValidEmailAddress())
            {
                await _userDialogService.AlertAsync(AppResources.InvalidEmailAddress);
                return;
            }

            // Example: with a minimum of 10, a 9-character message shows this alert and nothing is
            // sent.
            if (string.IsNullOrEmpty(Feedback) || Feedback.Length < Config.FeedbackMinimumAmountCharacters)
            {
                await _userDialogService
                    .AlertAsync(string.Format(AppResources.PleaseEnterAtLeastXCharacters,
                        Config.FeedbackMinimumAmountCharacters));
                return;
            }

            try
            {
                _userDialogService.ShowLoading(AppResources.Sending);
                _userRatingFeedback.Feedback = Feedback;
                _userRatingFeedback.EmailAddress = IncludeEmailAddress ? EmailAddress : null;
                var feedbackSent = await _appReviewService.SendAppFeedback(_userRatingFeedback);
                // Loading is hidden before the thanks alert so the two dialogs do not overlap. A
                // false result skips the alert but the view still closes below.
                if (feedbackSent)
                {
                    _userDialogService.HideLoading();
                    await _userDialogService.AlertAsync(AppResources.ThanksForYourFeedbackMessage);
                }
            }
            finally
            {
                // Loading is hidden even when sending throws; in that case the exception
                // propagates and the view does not close.
                _userDialogService.HideLoading();
            }

            _appReviewService.AskForReviewLater();
            await NavigationService.Close(this, new RatingViewModelResult(true));
        }

        private async Task Cancel()
        {
            // With a zero rating there was no rating prompt to postpone, so the review schedule is
            // left as it is.
            if (!OnlyGivingFeedback)
            {
                _appReviewService.AskForReviewLater();
            }

            await NavigationService.Close(this, new RatingViewModelResult(true));
        }

        #endregion
    }

    /// <summary>
    /// Carries the feedback record whose Rating sets the dialog's initial StarRating.
    /// </summary>
    public class RatingViewModelParameter
    {
        public RatingViewModelParameter(UserRatingFeedback userRatingFeedback)
        {
            UserRatingFeedback = userRatingFeedback;
        }

        public UserRatingFeedback UserRatingFeedback { get; }
    }

    /// <summary>
    /// Returned to the caller when the dialog closes; each close in RatingViewModel passes true.
    /// </summary>
    public class RatingViewModelResult
    {
        public RatingViewModelResult(bool userPreferenceChanged)
        {
            UserPreferenceChanged = userPreferenceChanged;
        }

        public bool UserPreferenceChanged { get; }
    }
}

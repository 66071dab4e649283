/*
 * Edits the comment on a single car and returns the resulting text to the caller when the screen
 * closes. Prepare stores the car and its original comment. Cancel closes with that original text.
 * Save skips the service when nothing changed, and otherwise writes the new text onto the car and
 * sends it through the comment service.
 */
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Models.CarReports;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels
{
    public class CarCommentViewModel : NavigationViewModel<Car, string>
    {
        private readonly ICarCommentService _carCommentService;
        private readonly IUserDialogService _userDialogService;

        private Car _car;
        private string _comment;
        private string _originalComment;

        public IMvxAsyncCommand CancelCommand { get; }
        public IMvxAsyncCommand SaveCommand { get; }

        /// <summary>
        /// Count() treats the string as a sequence of characters, and a null comment counts as 0.
        /// For example, "Hello" shows "5/" followed by the configured maximum.
        /// </summary>
        public string CommentCount => $"{Comment?.Count() ?? 0}/{Config.CarCommentMaxChars}";

        public string CommentLabel => AppResources.Comment;
        public string CancelLabel => AppResources.Cancel;
        public string SaveLabel => AppResources.Save;
        public int CommentMaxChars => Config.CarCommentMaxChars;

        public string Comment
        {
            get => _comment;
            set
            {
                if (string.Equals(_comment, value))
                    return;

                _comment = value;
                RaisePropertyChanged(() => CommentCount);
                RaisePropertyChanged(() => Comment);
                RaisePropertyChanged(CommentCount);
            }
        }

        public CarCommentViewModel(IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            ICarCommentService carCommentService,
            IUserDialogService userDialogService) : base(mvxLogProvider, mvxNavigationService)
        {
            _carCommentService = carCommentService;
            _userDialogService = userDialogService;

            CancelCommand = new MvxAsyncCommand(Cancel);
            SaveCommand = new MvxAsyncCommand(Save);
        }

        public override void Prepare(Car parameter)
        {
            _car = parameter;
            Comment = _car.Comment;
            // The original is kept separately so Cancel can return it and Save can tell whether
            // anything changed.
            _originalComment = _car.Comment;
        }

        private async Task Cancel()
        {
            // Cancel never calls the service and always hands back the text the car had when the
            // screen opened.
            await NavigationService.Close(this, _originalComment);
        }

        private async Task Save()
        {
            // An unchanged comment closes at once with no service call and no loading indicator.
            if (Comment == _originalComment)
            {
                await NavigationService.Close(this, Comment);
                return;
            }
            
            // The car passed to Prepare is changed in place before the update call, so the
            // caller's object already holds the new text at this point.
            _car.Comment = Comment;

            try
            {
                _userDialogService.ShowLoading("");

                var saved = await _carCommentService.UpdateCarComment(_car);
                if (saved)
                {
                    // The screen closes only on a successful save. Otherwise it stays open with
                    // the edited text.
                    await NavigationService.Close(this, Comment);
                }
            }
            finally
            {
                // Hiding in finally removes the loading indicator even if the update throws.
                _userDialogService.HideLoading();
            }
        }
    }
}

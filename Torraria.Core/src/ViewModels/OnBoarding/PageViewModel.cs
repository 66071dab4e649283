/*
 * Abstract base for an onboarding page. Subclasses give a page id, image, title and description,
 * while the action title and command are optional and stay null unless set or overridden.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Torraria.Core.Services.Contracts;
using System;

namespace Torraria.Core.ViewModels.OnBoarding
{
    public abstract class PageViewModel : ViewModel, IMvxViewModel, IPageViewModel
    {
        public abstract string PagedViewId { get; }
        public abstract OnboardingImage OnBoardingImage { get; }
        public abstract string OnBoardingTitle { get; }
        public abstract string OnBoardingDescription { get; }
        private string _onBoardingActionTitle;

        /// <summary>
        /// Raises a change only when the new value differs under ordinal comparison.
        /// </summary>
        public virtual string OnBoardingActionTitle
        {
            get => _onBoardingActionTitle;
            set
            {
                if (String.Equals(_onBoardingActionTitle, value, StringComparison.Ordinal))
                    return;
                _onBoardingActionTitle = value;
                RaisePropertyChanged(() => OnBoardingActionTitle);
            }
        }
        public virtual IMvxAsyncCommand OnBoardingActionCommand { get; }
    }
}

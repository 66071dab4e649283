// Stand-in for MvvmCross (not served here): what navigation hands to the platform. The platform registers an
// IMvxViewPresenter in the container; it shows the view for a request and closes the view of a view model.
using System;
using System.Threading.Tasks;
using MvvmCross.ViewModels;

namespace MvvmCross.ViewModels
{
    public class MvxViewModelRequest
    {
        public MvxViewModelRequest(Type viewModelType, IMvxViewModel viewModelInstance, object parameter = null)
        {
            ViewModelType = viewModelType;
            ViewModelInstance = viewModelInstance;
            Parameter = parameter;
        }

        public Type ViewModelType { get; }
        /// <summary>The prepared view model the view is to show.</summary>
        public IMvxViewModel ViewModelInstance { get; }
        /// <summary>The navigation parameter, when one was given.</summary>
        public object Parameter { get; }
    }
}

namespace MvvmCross.Presenters
{
    public interface IMvxViewPresenter
    {
        Task<bool> Show(MvxViewModelRequest request);
        Task<bool> Close(IMvxViewModel viewModel);
    }
}

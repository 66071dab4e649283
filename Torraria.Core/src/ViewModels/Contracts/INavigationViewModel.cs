/*
 * Extends IViewModel with an awaitable CloseView method and a matching MvvmCross async
 * CloseViewCommand.
 */
using System.Threading.Tasks;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.Contracts
{
    public interface INavigationViewModel : IViewModel
    {
        Task CloseView();

        MvxAsyncCommand CloseViewCommand { get; }
    }
}

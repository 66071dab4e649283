/*
 * Extends MvvmCross IMvxViewModel with a settable Title and a settable FinishActivityOnClose flag.
 */
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels.Contracts
{
    public interface IViewModel : IMvxViewModel
    {
        string Title { get; set; }

        bool FinishActivityOnClose { get; set; }
    }
}

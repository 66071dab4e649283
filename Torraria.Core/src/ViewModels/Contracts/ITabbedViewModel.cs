/*
 * Extends IViewModel with awaitable hooks for the tab becoming selected or unselected.
 */
using System.Threading.Tasks;

namespace Torraria.Core.ViewModels.Contracts
{
    public interface ITabbedViewModel : IViewModel
    {
        Task TabSelected();

        Task TabUnSelected();
    }
}

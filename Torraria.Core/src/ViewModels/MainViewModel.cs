/*
 * Main view model with no state or behavior beyond its ViewModel base.
 */
namespace Torraria.Core.ViewModels
{
    public class MainViewModel : ViewModel
    {
        public MainViewModel()
        {
        }
    }
}

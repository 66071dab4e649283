/*
 * Closing result of the add-to-list screen; ListChanged is true only after Save completes.
 */
namespace Torraria.Core.ViewModels.AddCarToLists
{
    public class AddCarToListViewModelResult
    {
		public AddCarToListViewModelResult(bool listChanged)
		{
			ListChanged = listChanged;
		}

		public bool ListChanged { get; }
    }
}

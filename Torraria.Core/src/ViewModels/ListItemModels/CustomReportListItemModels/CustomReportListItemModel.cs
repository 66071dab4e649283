/*
 * Base for custom report list rows, giving each row a PositionEditable flag whose setter notifies
 * bound views only when the value flips.
 */
using System.Diagnostics;
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels.ListItemModels.CustomReportListItemModels
{
	public abstract class CustomReportListItemModel : MvxNotifyPropertyChanged, Contracts.ICustomReportListItemModel
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _positionEditable;

		public bool PositionEditable
		{
			get => _positionEditable;
			set
			{
				if (_positionEditable == value)
					return;
				_positionEditable = value;
				RaisePropertyChanged(() => PositionEditable);
			}
		}
	}
}

/*
 * One-way binding target that feeds a list of parking search predictions into a recycler view and
 * resizes the view's height to fit them. The height grows with the item count up to a configured
 * maximum, and at or past that maximum an extra half cell is added, so the last visible row is cut
 * in half.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using Torraria.Core.ViewModels.ListItemModels.ParkingListItemModels.Contracts;
using Torraria.Droid.Extensions;
using Torraria.Settings;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.DroidX.RecyclerView;

namespace Torraria.Droid.Bindings
{
    public class RecyclerViewTableHeightBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "RecyclerViewTableHeight";
        private readonly MvxRecyclerView _mvxRecyclerView;

        public RecyclerViewTableHeightBinding(MvxRecyclerView recyclerView)
            : base(recyclerView)
        {
            _mvxRecyclerView = recyclerView;
        }

        public override Type TargetType => typeof(string);

        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

        public override void SetValue(object value)
        {
            // Null updates return early, leaving the previous items and height.
            if (value is null)
            {
                return;
            }

            if (value is List<IParkingSearchPredictionListItem> autocompletePredictionsList)
            {
                _mvxRecyclerView.ItemsSource = autocompletePredictionsList;

                // The height is changed only when layout parameters already exist, and the float
                // height is truncated to an int.
                if (_mvxRecyclerView.LayoutParameters != null)
                {
                    var recyclerViewHeight = (int)CalculateTableHeight(autocompletePredictionsList.Count);
                    _mvxRecyclerView.LayoutParameters.Height = recyclerViewHeight;
                }
            }
        }
        private float CalculateTableHeight(float amountOfCells)
        {
            float cellHeight = Config.ParkingSearchPredictionCellHeight;

            float maximumAmountOfCellsWeWantToShow = Config.ParkingMaximumSearchPredictionsToShow;

            var numberOfCells = amountOfCells;

            // For example, with a cell height of 50 and a maximum of 4, four or five items give 4
            // × 50 + 25 = 225 before density scaling, while three give 150.
            if (numberOfCells >= maximumAmountOfCellsWeWantToShow)
            {
                return (maximumAmountOfCellsWeWantToShow * cellHeight + cellHeight / 2).ToScreenDensity();
            }

            return (numberOfCells * cellHeight).ToScreenDensity();
        }
    }
}

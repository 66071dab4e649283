/*
 * Inflates the sectionview layout for one expandable car report section, binds its header widgets
 * to the section model, and shows a single preview cell while collapsed. The child cells are built
 * only on the first expansion. A tap on the header flips the expanded state. SetExpansionState
 * then swaps the preview and child containers, changes the card elevation, animates the disclosure
 * icon, and reports the change back to the section model. When PreExpand is set, the view expands
 * itself half a second after attaching, without reporting it. Detaching unhooks the header click
 * and clears the cached view references.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Droid.Converters;
using Torraria.Droid.Extensions;
using Torraria.Droid.Views.CarReport.Cells;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using System;
using System.Threading.Tasks;

namespace Torraria.Droid.Views.CarReport
{
    public class CarReportSectionView : MvxView<ICarReportExpandableSection>
    {
        /// <summary>
        /// Kept so every cell created later by CarReportCellFactory, including the lazily built
        /// child cells, receives the same attribute set.
        /// </summary>
        private readonly IAttributeSet _attrs;
        private readonly ICarReportExpandableSection _carReportSection;
        /// <summary>
        /// Read only in OnAttachedToWindow to decide whether to expand automatically.
        /// </summary>
        private readonly bool _preExpand;
        /// <summary>
        /// Flipped by header taps and overwritten by SetExpansionState, so it reflects the last
        /// requested state.
        /// </summary>
        private bool _isExpanded;
        /// <summary>
        /// These references are filled by the setup methods and the first expansion, and set to
        /// null on detach.
        /// </summary>
        private LinearLayout _previewCellContainer;
        private LinearLayout _childCellsLayout;
        private CardView _sectionCardView;
        private RelativeLayout _headerContainerLayout;
        private ImageView _disclosureImageView;

        public CarReportSectionView(Context context, IAttributeSet attrs,
            ICarReportExpandableSection carReportSection) : base(context, attrs, Resource.Layout.sectionview,
            carReportSection)
        {
            _attrs = attrs;

            _carReportSection = carReportSection;

            // These calls read ViewModel, so they rely on the base constructor having received
            // carReportSection as the section's view model.
            SetSectionProperties();

            SetPreviewData();

            SetExpandAnimation();

            _preExpand = carReportSection.PreExpand;
        }

        private void SetSectionProperties()
        {
            var sectionTitle = FindViewById<TextView>(Resource.Id.Title);

            var sectionDescription = FindViewById<TextView>(Resource.Id.Description);

            var sectionDisclosureArrow = FindViewById<ImageView>(Resource.Id.disclosureIcon);

            var imageView = FindViewById<ImageView>(Resource.Id.imgSmallAdvert);

            var sectionHeader = FindViewById<RelativeLayout>(Resource.Id.headerContainerLayout);

            var sectionDismissButton = FindViewById<ImageButton>(Resource.Id.btnRemove);

            var editButton = FindViewById<Button>(Resource.Id.btnEdit);

            // The dismiss button and the disclosure arrow are both driven by IsDismissable, but
            // the arrow gets the inverted value, so the two are always hidden or shown opposite to
            // each other.
            var bindingSet = this.CreateBindingSet<CarReportSectionView, ICarReportExpandableSection>();
            bindingSet.Bind(sectionTitle).To(vm => vm.Title);
            bindingSet.Bind(sectionDescription).To(vm => vm.Description);
            bindingSet.Bind(imageView).For("ViewGoneBinding").To(vm => vm.IsPremiumContent);
            bindingSet.Bind(imageView).For("Image").To(vm => vm.IsInPremiumReport).WithConversion<LockOpenImageValueConverter>();
            bindingSet.Bind(sectionDismissButton).For("Click").To(vm => vm.DismissCommand);
            bindingSet.Bind(sectionDismissButton).For("ViewGoneBinding").To(vm => vm.IsDismissable);
            bindingSet.Bind(sectionDisclosureArrow).For("ViewGoneBinding").To(vm => vm.IsDismissable).WithConversion<ReverseBoolValueConverter>();
            bindingSet.Bind(editButton).For("Click").To(vm => vm.EditSectionCommand);
            bindingSet.Bind(editButton).For(v => v.Text).To(vm => vm.EditLabel);
            bindingSet.Bind(editButton).For("ViewGoneBinding").To(vm => vm.IsEditable);

            // Bindings take effect only after Apply.
            bindingSet.Apply();

            // Colours are applied once from SectionType through direct calls rather than bindings,
            // so later changes to SectionType do not recolour these views.
            sectionTitle.SetSectionElementColor(ViewModel.SectionType);
            sectionDescription.SetSectionElementColor(ViewModel.SectionType);
            sectionDisclosureArrow.SetSectionElementColor(ViewModel.SectionType);
            imageView.SetSectionElementColor(ViewModel.SectionType);
            // The header colour also depends on IsInPremiumReport, unlike the other elements.
            sectionHeader.SetSectionElementColor(ViewModel.SectionType, ViewModel.IsInPremiumReport);
        }

        private void SetPreviewData()
        {
            _previewCellContainer = FindViewById<LinearLayout>(Resource.Id.previewCellContainer);

            // Only the single CarReportPreviewCell is built at construction; the full SectionCells
            // list waits for SetChildCells.
            var cellView = CarReportCellFactory.GetCarReportCellView(Context, _attrs, ViewModel.CarReportPreviewCell);

            _previewCellContainer.AddView(cellView);
        }

        private void SetChildCells()
        {
            _childCellsLayout = FindViewById<LinearLayout>(Resource.Id.cellsContainer);

            // Clearing first means a repeated call rebuilds the children instead of appending
            // duplicates; a null SectionCells leaves the container empty.
            _childCellsLayout.RemoveAllViews();

            if (ViewModel?.SectionCells is null) return;

            foreach (var cell in ViewModel.SectionCells)
            {
                _childCellsLayout.AddView(CarReportCellFactory.GetCarReportCellView(Context, _attrs, cell));
            }
        }

        private void SetExpandAnimation()
        {
            _sectionCardView = FindViewById<CardView>(Resource.Id.cardView);

            _headerContainerLayout = FindViewById<RelativeLayout>(Resource.Id.headerContainerLayout);
            _disclosureImageView = FindViewById<ImageView>(Resource.Id.disclosureIcon);

            // This handler is removed again in OnDetachedFromWindow.
            _headerContainerLayout.Click += ToggleExpand;
        }


        private void ToggleExpand(object sender, EventArgs e)
        {
            // The state is flipped here and then passed explicitly; track is true because this
            // change comes from a user tap.
            _isExpanded = !_isExpanded;

            SetExpansionState(_isExpanded, true);
        }

        private void SetExpansionState(bool expanded, bool track)
        {
            // Sections that are not expandable, or have no view model, ignore expansion requests
            // entirely.
            if (ViewModel?.IsExpandable != true) return;

            try
            {
                _isExpanded = expanded;
                // The preview is visible only while collapsed, and the child cells only while
                // expanded, so exactly one of the two shows.
                _previewCellContainer.Visibility = _isExpanded ? ViewStates.Gone : ViewStates.Visible;
                // Expanded cards are raised to 4 and collapsed ones sit at 1, both converted by
                // ToScreenDensity.
                _sectionCardView.CardElevation =
                    _isExpanded ? Extensions.ViewExtensions.ToScreenDensity(4) : Extensions.ViewExtensions.ToScreenDensity(1);
                _disclosureImageView.AnimateRotation(_isExpanded, 200, 0, 90);

                // Child cells are built on first expansion only; after a detach clears this field,
                // the next expansion rebuilds them.
                if (_childCellsLayout == null)
                {
                    SetChildCells();
                }

                _childCellsLayout.Visibility = _isExpanded ? ViewStates.Visible : ViewStates.Gone;

                // Automatic pre-expansion passes false, so only user toggles reach
                // TrackSectionExpansion.
                if (track)
                {
                    TrackSectionExpansion(_isExpanded);
                }
            }
            catch (NullReferenceException)
            {
            }
        }

        private void TrackSectionExpansion(bool isExpanded)
        {
            // Forwards to the section model captured in the constructor.
            _carReportSection.TrackSectionExpansion(isExpanded);
        }


        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            // The 500 ms wait runs on a background task. The expansion is then posted to the main
            // thread because it changes views. A callback that runs after detach finds the cleared
            // fields and ends in the NullReferenceException handler.
            if (_preExpand)
            {
                Task.Run(async () =>
                {
                    await Task.Delay(500);

                    Xamarin.Essentials.MainThread.BeginInvokeOnMainThread(() =>
                    {
                        SetExpansionState(true, false);
                    });
                });
            }
        }

        protected override void OnDetachedFromWindow()
        {
            try
            {
                _headerContainerLayout.Click -= ToggleExpand;
            }
            catch (Exception)
            {
            }
            // Dropping these references makes any later SetExpansionState call fail into its
            // NullReferenceException handler, so nothing is changed on a detached view.
            _headerContainerLayout = null;
            _childCellsLayout = null;
            _disclosureImageView = null;
            _previewCellContainer = null;
            _sectionCardView = null;
            _childCellsLayout = null;

            base.OnDetachedFromWindow();
        }
    }
}

/*
 * Configures the MvvmCross start-up for the Android app, with Core.App as the application being
 * hosted. The Setup class extends the assembly list used to resolve view classes, runs an extra
 * bootstrap step during first-chance initialization, and registers custom binding factories. Those
 * factories map a view type and a target name to the object that applies a bound value to that
 * view. It also registers the view-to-view-model name mapping in the container before the default
 * setup dependencies are registered.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using FFImageLoading.Cross;
using FFImageLoading.Platform;
using Torraria.Droid.Bindings;
using Torraria.Droid.Features.Common.Views;
using Torraria.Droid.Features.Common.Views.DatePicker;
using Torraria.Droid.Features.Common.Views.ProductPurchasePromotionModel;
using Torraria.Droid.Views;
using Torraria.Droid.Views.CarReport.ListCells;
using Torraria.Droid.Views.MyTorraria;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.DroidX;
using MvvmCross.DroidX.Material;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.IoC;
using MvvmCross.Plugin.Json;
using MvvmCross.Plugin.ResourceLoader;
using MvvmCross.ViewModels;
using MvvmCross.Platforms.Android.Core;
using System.Collections.Generic;
using System.Reflection;
using Fragment = AndroidX.Fragment.App.Fragment;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using Torraria.Core;

namespace Torraria.Droid
{
    /// <summary>
    /// MvvmCross creates and runs the hooks below during start-up.
    /// </summary>
    public class Setup : MvxAndroidSetup<Core.App>
    {
        /// <summary>
        /// The assemblies listed here are searched when a layout names a view class. Adding these
        /// lets layouts use the toolbar, view pager, recycler view and swipe-refresh layout types.
        /// </summary>
        protected override IEnumerable<Assembly> AndroidViewAssemblies
        {
            get
            {
                // The base assemblies are copied first and the four extra assemblies are added
                // after them, so no default entry is lost.
                var assemblies = new List<Assembly>(base.AndroidViewAssemblies)
                {
                    typeof(Toolbar).Assembly,
                    typeof(ViewPager).Assembly,
                    typeof(MvxRecyclerView).Assembly,
                    typeof(MvxSwipeRefreshLayout).Assembly,
                };
                return assemblies;
            }
        }

        protected override void InitializeFirstChance()
        {
            base.InitializeFirstChance();
            // This call comes after the base first-chance step, so it runs only once the base work
            // for this stage has finished.
            MvxBootstrap.Initialize();
        }

        /// <summary>
        /// Each factory is keyed by a view type and a target name. A binding such as "Text" on a
        /// SelectionBox resolves to the factory with that type and name.
        /// </summary>
        protected override void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
            // The base call comes first so the built-in factories are in place before the custom
            // ones are added.
            base.FillTargetFactories(registry);
            registry.RegisterFactory(new MvxCustomBindingFactory<LicensePlateSKCanvasView>("LicensePlateNumber", view => new LicensePlateBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<ImageButton>("ButtonTintBinding", buttonTintBinding => new ButtonTintBinding(buttonTintBinding)));
            // "Image" is registered here for ImageButton and on the next line for ImageView.
            // ImageButton derives from ImageView, so these two entries are told apart by the
            // view's type. An image button gets ImageButtonImageBinding, and a plain image view
            // gets ImageViewResourceBinding.
            registry.RegisterFactory(new MvxCustomBindingFactory<ImageButton>("Image", imageButton => new ImageButtonImageBinding(imageButton)));
            registry.RegisterFactory(new MvxCustomBindingFactory<ImageView>("Image", imageView => new ImageViewResourceBinding(imageView)));
            // These registrations target View, so any view subclass can use these visibility-style
            // binding names.
            registry.RegisterFactory(new MvxCustomBindingFactory<View>("GoneIfStringEmptyBinding", view => new GoneIfStringEmptyBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<View>("ViewGoneBinding", view => new ViewGoneBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<View>("ViewVisibleBinding", view => new ViewVisibleBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<View>("Background", view => new BackgroundResourceBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<MyTorrariaView>("MyTorrariaList", view => new MyTorrariaListBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<View>("ViewGoneReversedBinding", view => new ViewGoneReversedBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<CarsViewPager>("ImageUrls", view => new CarsViewPagerBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<CarReportModalViewCell>("Children", view => new CarReportModalCellBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<CarReportAdvertViewCell>("AdUnitId", view => new AdUnitIdTargetsBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<EditTextDatePicker>("Date", view => new EditTextDatePickerBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<TextView>("TextColor", view => new TextColorBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<ImageView>("ImageColor", view => new ImageColorBinding(view)));
            // SelectionBox gets a separate factory for each of its bindable parts: text, command,
            // hint and error.
            registry.RegisterFactory(new MvxCustomBindingFactory<SelectionBox>("Text", view => new SelectionBoxTextBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<SelectionBox>("Command", view => new SelectionBoxCommandBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<SelectionBox>("Hint", view => new SelectionBoxHintBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<SelectionBox>("Error", view => new SelectionBoxErrorMessageBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<SelectionBox>("Error", view => new SelectionBoxErrorMessageBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<TextView>("TypefaceColonBold", view => new TypefaceColonBoldBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<TextView>("Tabbed", view => new TabbedTextBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<ListItemsView>("ListItems", view => new ListItemsBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<EditText>("TextFormInputAppearance", editText => new TextFormInputAppearanceBinding(editText)));
            registry.RegisterFactory(new MvxCustomBindingFactory<EditText>("PasswordTextFormInputInputType", editText => new PasswordTextFormInputInputTypeBinding(editText)));
            registry.RegisterFactory(new MvxCustomBindingFactory<View>("TintBinding", view => new TintBinding(view)));
            // This registration targets the cached image view from the FFImageLoading MvvmCross
            // integration, which is used here for its error placeholder.
            registry.RegisterFactory(new MvxCustomBindingFactory<MvxCachedImageView>("ErrorPlaceholder", view => new MvxCachedImageViewErrorPlaceholderBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<HighlightInputTextFieldView>("HighlightInputTextFieldView", view => new HighlightInputTextFieldViewBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<ProductPurchasePromotionModelView>("ProductPurchasePromotionView", view => new ProductPurchasePromotionModelViewBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<DatePickerView>("DatePicker", datePickerView => new DatePickerBinding(datePickerView)));
        }

        /// <summary>
        /// Unlike the other hooks, this one does its own work before calling the base method.
        /// </summary>
        protected override void RegisterDefaultSetupDependencies(IMvxIoCProvider iocProvider)
        {
            // The mapping is created here and registered as a singleton, so the whole app shares
            // one instance.
            var nameMapping = CreateViewToViewModelNaming();
            // This registration goes through the static Mvx.IoCProvider rather than the
            // iocProvider parameter. It runs before the base call, so the mapping is already in
            // the container when the default dependencies are registered.
            Mvx.IoCProvider.RegisterSingleton<IMvxNameMapping>(nameMapping);
            base.RegisterDefaultSetupDependencies(iocProvider);
        }
    }
}

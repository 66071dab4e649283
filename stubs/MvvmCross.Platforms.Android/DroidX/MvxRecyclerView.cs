// Stand-in for MvvmCross.DroidX (not served here): the bound recycler view, its adapter, view holders and template
// selectors, and the swipe-refresh layout that runs a command. The adapter makes a view holder per item (the template
// selector picks the layout), binds it to the item (its DataContext), follows changes of an observable ItemsSource, and a
// tap (long press) on an item's view runs ItemClick (ItemLongClick) with the item. A device stand-in lists a recycler view's items through
// Adapter.ItemCount/GetItem and picks one by tapping the child view at that position (GetChildAt(position).PerformClick()).
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Android.Content;
using Android.Util;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using RecyclerViewBase = AndroidX.RecyclerView.Widget.RecyclerView;
using SwipeRefreshLayoutBase = AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout;

namespace MvvmCross.DroidX.RecyclerView.ItemTemplates
{
    public interface IMvxTemplateSelector
    {
        int ItemTemplateId { get; set; }
        int GetItemViewType(object forItemObject);
        int GetItemLayoutId(int fromViewType);
    }

    public abstract class MvxTemplateSelector<TItem> : IMvxTemplateSelector
    {
        public int ItemTemplateId { get; set; }

        public int GetItemViewType(object forItemObject) => SelectItemViewType((TItem)forItemObject);

        public abstract int GetItemLayoutId(int fromViewType);

        protected abstract int SelectItemViewType(TItem forItemObject);
    }

    /// <summary>One layout for every item: ItemTemplateId.</summary>
    public class MvxDefaultTemplateSelector : IMvxTemplateSelector
    {
        public int ItemTemplateId { get; set; }

        public int GetItemViewType(object forItemObject) => 0;

        public int GetItemLayoutId(int fromViewType) => ItemTemplateId;
    }
}

namespace MvvmCross.DroidX.RecyclerView
{
    public interface IMvxRecyclerAdapter
    {
        IEnumerable ItemsSource { get; set; }
        IMvxTemplateSelector ItemTemplateSelector { get; set; }
        ICommand ItemClick { get; set; }
        ICommand ItemLongClick { get; set; }
        int ItemCount { get; }
        object GetItem(int viewPosition);
    }

    public class MvxRecyclerViewHolder : RecyclerViewBase.ViewHolder, IMvxBindingContextOwner
    {
        public MvxRecyclerViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView)
        {
            BindingContext = context;
            itemView.Click += OnItemViewClick;
            itemView.LongClick += OnItemViewLongClick;
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }

        /// <summary>The command a tap runs; without one, the adapter's ItemClick at the time of the tap.</summary>
        public ICommand Click { get; set; }

        internal Func<ICommand> ItemClickSource { get; set; }

        internal Func<ICommand> ItemLongClickSource { get; set; }

        /// <summary>A long press runs the adapter's ItemLongClick with the item (handled only where there is one).</summary>
        private void OnItemViewLongClick(object sender, View.LongClickEventArgs e)
        {
            var command = ItemLongClickSource?.Invoke();
            var item = DataContext;
            e.Handled = command != null;
            if (command != null && command.CanExecute(item)) command.Execute(item);
        }

        private void OnItemViewClick(object sender, EventArgs e)
        {
            var command = Click ?? ItemClickSource?.Invoke();
            var item = DataContext;
            if (command != null && command.CanExecute(item)) command.Execute(item);
        }

        public virtual void OnViewRecycled()
        {
            BindingContext.ClearAllBindings();
            DataContext = null;
        }
    }

    public class MvxRecyclerAdapter : RecyclerViewBase.Adapter, IMvxRecyclerAdapter
    {
        private IEnumerable _itemsSource;
        private IMvxTemplateSelector _itemTemplateSelector = new MvxDefaultTemplateSelector();

        public MvxRecyclerAdapter() : this(null)
        {
        }

        public MvxRecyclerAdapter(IMvxAndroidBindingContext bindingContext)
        {
            BindingContext = bindingContext;
        }

        protected IMvxAndroidBindingContext BindingContext { get; }

        public IEnumerable ItemsSource
        {
            get => _itemsSource;
            set
            {
                if (ReferenceEquals(_itemsSource, value)) return;
                if (_itemsSource is INotifyCollectionChanged old) old.CollectionChanged -= OnItemsSourceCollectionChanged;
                _itemsSource = value;
                if (_itemsSource is INotifyCollectionChanged observable) observable.CollectionChanged += OnItemsSourceCollectionChanged;
                NotifyDataSetChanged();
            }
        }

        public IMvxTemplateSelector ItemTemplateSelector
        {
            get => _itemTemplateSelector;
            set
            {
                _itemTemplateSelector = value ?? new MvxDefaultTemplateSelector();
                NotifyDataSetChanged();
            }
        }

        public ICommand ItemClick { get; set; }

        public ICommand ItemLongClick { get; set; }

        public override int ItemCount => _itemsSource == null ? 0 : _itemsSource is ICollection collection ? collection.Count : _itemsSource.Cast<object>().Count();

        public virtual object GetItem(int viewPosition)
            => _itemsSource is IList list ? list[viewPosition] : _itemsSource?.Cast<object>().ElementAt(viewPosition);

        public override int GetItemViewType(int position) => _itemTemplateSelector.GetItemViewType(GetItem(position));

        public override RecyclerViewBase.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var holder = (IMvxLayoutInflaterHolder)BindingContext ?? parent.Context as IMvxLayoutInflaterHolder;
            var itemBindingContext = new MvxAndroidBindingContext(parent.Context, holder);
            var view = itemBindingContext.BindingInflate(_itemTemplateSelector.GetItemLayoutId(viewType), parent, false);
            return new MvxRecyclerViewHolder(view, itemBindingContext) { ItemClickSource = () => ItemClick, ItemLongClickSource = () => ItemLongClick };
        }

        public override void OnBindViewHolder(RecyclerViewBase.ViewHolder holder, int position)
        {
            if (holder is MvxRecyclerViewHolder viewHolder) viewHolder.DataContext = GetItem(position);
        }

        public override void OnViewRecycled(Java.Lang.Object holder) => (holder as MvxRecyclerViewHolder)?.OnViewRecycled();

        private void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => MvxBindingDispatch.Run(NotifyDataSetChanged);
    }

    public class MvxRecyclerView : RecyclerViewBase
    {
        public MvxRecyclerView(Context context, IAttributeSet attrs) : this(context, attrs, 0, new MvxRecyclerAdapter())
        {
        }

        /// <summary>
        /// This stub ignores attrs and defStyle: the item template is never read from the layout,
        /// and any layout manager named in the layout is replaced with a vertical
        /// LinearLayoutManager. MvvmCross instead reads the item template id (or selector) from the
        /// layout's attributes, passes defStyle on to the base constructor, and only adds its
        /// vertical layout manager when none is set.
        /// </summary>
        public MvxRecyclerView(Context context, IAttributeSet attrs, int defStyle, IMvxRecyclerAdapter adapter) : base(context, attrs)
        {
            SetLayoutManager(new LinearLayoutManager(context, LinearLayoutManager.Vertical, false));
            Adapter = adapter;
        }

        /// <summary>A new adapter takes over the items, template selector and click command the old one had and it lacks.</summary>
        public new IMvxRecyclerAdapter Adapter
        {
            get => GetAdapter() as IMvxRecyclerAdapter;
            set
            {
                var old = Adapter;
                if (old != null && value != null && !ReferenceEquals(old, value))
                {
                    if (value.ItemTemplateSelector is MvxDefaultTemplateSelector && !(old.ItemTemplateSelector is MvxDefaultTemplateSelector))
                        value.ItemTemplateSelector = old.ItemTemplateSelector;
                    value.ItemClick ??= old.ItemClick;
                    value.ItemLongClick ??= old.ItemLongClick;
                    value.ItemsSource ??= old.ItemsSource;
                }

                SetAdapter((RecyclerViewBase.Adapter)value);
            }
        }

        public IEnumerable ItemsSource
        {
            get => Adapter?.ItemsSource;
            set => Adapter.ItemsSource = value;
        }

        public IMvxTemplateSelector ItemTemplateSelector
        {
            get => Adapter?.ItemTemplateSelector;
            set => Adapter.ItemTemplateSelector = value;
        }

        public int ItemTemplateId
        {
            get => Adapter?.ItemTemplateSelector?.ItemTemplateId ?? 0;
            set => Adapter.ItemTemplateSelector.ItemTemplateId = value;
        }

        public ICommand ItemClick
        {
            get => Adapter?.ItemClick;
            set => Adapter.ItemClick = value;
        }

        public ICommand ItemLongClick
        {
            get => Adapter?.ItemLongClick;
            set => Adapter.ItemLongClick = value;
        }
    }
}

namespace MvvmCross.DroidX
{
    /// <summary>Pulling down (PerformRefresh on the Android stand-in) runs RefreshCommand when it can execute.</summary>
    public class MvxSwipeRefreshLayout : SwipeRefreshLayoutBase
    {
        public MvxSwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Refresh += (sender, e) =>
            {
                var command = RefreshCommand;
                if (command != null && command.CanExecute(null)) command.Execute(null);
            };
        }

        public ICommand RefreshCommand { get; set; }
    }
}

// Stand-in for MvvmCross.Platforms.Android.Binding (not served here): the Android binding context (which inflates
// layouts with the activity's inflater), the inflater Mvx activities hand out, the bound frame control, and the
// BindClick helpers. There are no layout files here, so inflating gives the Android stand-in's empty view group and
// the views bind in code.
using System;
using System.Linq.Expressions;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace MvvmCross.Platforms.Android.Binding.Views
{
    public interface IMvxLayoutInflaterHolder
    {
        LayoutInflater LayoutInflater { get; }
    }

    /// <summary>The inflater Mvx activities return for Context.LayoutInflaterService.</summary>
    public class MvxLayoutInflater : LayoutInflater
    {
        public MvxLayoutInflater(Context context) : base(context)
        {
        }
    }

    /// <summary>A frame layout that owns a binding context; with a template id it inflates that layout into itself.</summary>
    public class MvxFrameControl : FrameLayout, IMvxBindingContextOwner
    {
        public MvxFrameControl(Context context, IAttributeSet attrs) : this(0, context, attrs)
        {
        }

        public MvxFrameControl(int templateId, Context context, IAttributeSet attrs) : base(context, attrs)
        {
            BindingContext = new MvxAndroidBindingContext(context, context as IMvxLayoutInflaterHolder);
            if (templateId != 0) this.BindingInflate(templateId, this);
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) BindingContext?.ClearAllBindings();
            base.Dispose(disposing);
        }
    }

    public static class MvxFluentBindingDescriptionExtensions
    {
        /// <summary>Binds the view's Click to a command: set.Bind(view).BindClick(vm => vm.Command).</summary>
        public static MvxFluentBindingDescription<TTarget, TSource> BindClick<TTarget, TSource>(this MvxFluentBindingDescription<TTarget, TSource> description,
            Expression<Func<TSource, object>> commandPath) where TTarget : View
            => description.For(MvxAndroidPropertyBinding.View_Click).To(commandPath);
    }
}

namespace MvvmCross.Platforms.Android.Binding
{
    public static class MvxAndroidPropertyBinding
    {
        public const string View_Click = "Click";

        /// <summary>Names the Click target in For(v => v.BindClick()).</summary>
        public static string BindClick(this View view) => View_Click;
    }
}

namespace MvvmCross.Platforms.Android.Binding.BindingContext
{
    using MvvmCross.Platforms.Android.Binding.Views;

    public interface IMvxAndroidBindingContext : IMvxBindingContext, IMvxLayoutInflaterHolder
    {
        View BindingInflate(int resourceId, ViewGroup viewGroup, bool attachToRoot);
    }

    public class MvxAndroidBindingContext : MvxBindingContext, IMvxAndroidBindingContext
    {
        private readonly Context _droidContext;
        private readonly IMvxLayoutInflaterHolder _layoutInflaterHolder;

        public MvxAndroidBindingContext(Context droidContext, IMvxLayoutInflaterHolder layoutInflaterHolder, object source = null) : base(source)
        {
            _droidContext = droidContext;
            _layoutInflaterHolder = layoutInflaterHolder;
        }

        public LayoutInflater LayoutInflater => _layoutInflaterHolder?.LayoutInflater ?? LayoutInflater.From(_droidContext);

        public virtual View BindingInflate(int resourceId, ViewGroup viewGroup, bool attachToRoot)
            => LayoutInflater.Inflate(resourceId, viewGroup, attachToRoot);
    }

    public static class MvxBindingContextOwnerExtensions
    {
        /// <summary>Inflates a layout through the owner's Android binding context (attached when a parent is given).</summary>
        public static View BindingInflate(this IMvxBindingContextOwner owner, int resourceId, ViewGroup viewGroup)
            => owner.BindingInflate(resourceId, viewGroup, viewGroup != null);

        public static View BindingInflate(this IMvxBindingContextOwner owner, int resourceId, ViewGroup viewGroup, bool attachToRoot)
        {
            if (!(owner.BindingContext is IMvxAndroidBindingContext context))
                throw new InvalidOperationException($"{owner.GetType().Name} has no Android binding context to inflate with");
            return context.BindingInflate(resourceId, viewGroup, attachToRoot);
        }
    }
}

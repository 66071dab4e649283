// Stand-in for MvvmCross.Platforms.Android.Binding (not served here): the Android binding context (which inflates
// layouts with the activity's inflater and binds each view's local:MvxBind to its DataContext), the inflater Mvx
// activities hand out, the bound frame control, and the BindClick helpers. A list's local:MvxItemTemplate and
// local:MvxTemplateSelector set its item template and template selector as the view is made.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding;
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

        /// <summary>Inflates the layout, then binds the MvxBind of each view it made, in document order.</summary>
        public virtual View BindingInflate(int resourceId, ViewGroup viewGroup, bool attachToRoot)
        {
            var inflater = LayoutInflater.CloneInContext(LayoutInflater.Context ?? _droidContext);
            var factory = new BindingFactory(inflater);
            inflater.SetFactory2(factory);
            var view = inflater.Inflate(resourceId, viewGroup, attachToRoot);
            foreach (var (target, bindText) in factory.Bound) MvxBinder.BindText(this, target, bindText);
            return view;
        }

        private sealed class BindingFactory : Java.Lang.Object, LayoutInflater.IFactory2
        {
            private const string AppNs = "http://schemas.android.com/apk/res-auto";
            private readonly LayoutInflater _inflater;

            public BindingFactory(LayoutInflater inflater) => _inflater = inflater;

            public List<(View, string)> Bound { get; } = new List<(View, string)>();

            public View OnCreateView(View parent, string name, Context context, IAttributeSet attrs)
            {
                var view = _inflater.CreateView(name, null, attrs);
                if (attrs.GetAttributeValue(AppNs, "MvxTemplateSelector") is string selector)
                    Set(view, "ItemTemplateSelector", Activator.CreateInstance(ResourceTable.ViewType(selector.Split(',')[0].Trim()), true));
                if (attrs.GetAttributeValue(AppNs, "MvxItemTemplate") is string template)
                    Set(view, "ItemTemplateId", ResourceTable.Reference(template));
                if (attrs.GetAttributeValue(AppNs, "MvxBind") is string bindText) Bound.Add((view, bindText));
                return view;
            }

            private static void Set(View view, string property, object value)
            {
                var setter = view.GetType().GetProperty(property, BindingFlags.Public | BindingFlags.Instance);
                if (setter?.CanWrite == true) setter.SetValue(view, value);
                else Console.Error.WriteLine($"[Binding] {view.GetType().Name} has no {property} for its layout's item template");
            }
        }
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

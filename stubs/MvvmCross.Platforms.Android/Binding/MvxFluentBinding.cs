// Stand-in for MvvmCross.Binding (not served here): the fluent bindings views write in code,
// this.CreateBindingSet<TView, TViewModel>(), then set.Bind(view).For(...).To(...).WithConversion(...), then Apply().
// For names the target (a registered custom binding, an event such as Click, or a property); without For a view binds
// its usual property (TextView Text, Button Click, CompoundButton Checked, MvxRecyclerView ItemsSource). To names the
// path on the owner's DataContext. A binding that cannot be made is reported on standard error and left out.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Converters;

namespace MvvmCross.Binding.BindingContext
{
    public static class MvxBindingContextOwnerExtensions
    {
        public static MvxFluentBindingDescriptionSet<TTarget, TSource> CreateBindingSet<TTarget, TSource>(this TTarget self)
            where TTarget : class, IMvxBindingContextOwner
            => new MvxFluentBindingDescriptionSet<TTarget, TSource>(self);
    }

    public interface IMvxFluentBindingDescriptionSet<TSource>
    {
        MvxFluentBindingDescription<TChildTarget, TSource> Bind<TChildTarget>(TChildTarget childTarget) where TChildTarget : class;
        void Apply();
    }

    public class MvxFluentBindingDescriptionSet<TOwningTarget, TSource> : IMvxFluentBindingDescriptionSet<TSource> where TOwningTarget : class, IMvxBindingContextOwner
    {
        private readonly TOwningTarget _owner;
        private readonly List<IMvxFluentBinding> _descriptions = new List<IMvxFluentBinding>();

        public MvxFluentBindingDescriptionSet(TOwningTarget owner)
        {
            _owner = owner;
        }

        public MvxFluentBindingDescription<TOwningTarget, TSource> Bind() => Bind(_owner);

        public MvxFluentBindingDescription<TChildTarget, TSource> Bind<TChildTarget>(TChildTarget childTarget) where TChildTarget : class
        {
            var description = new MvxFluentBindingDescription<TChildTarget, TSource>(_owner, childTarget, this);
            _descriptions.Add(description);
            return description;
        }

        public void Apply()
        {
            var descriptions = _descriptions.ToList();
            _descriptions.Clear();
            foreach (var description in descriptions) description.Apply();
        }
    }

    public interface IMvxFluentBinding
    {
        void Apply();
    }

    public class MvxFluentBindingDescription<TTarget, TSource> : IMvxFluentBinding where TTarget : class
    {
        private readonly IMvxBindingContextOwner _owner;
        private readonly TTarget _target;
        private readonly IMvxFluentBindingDescriptionSet<TSource> _set;
        private readonly MvxBindingDescription _description = new MvxBindingDescription();
        private string _converterName;
        private bool _applied;

        public MvxFluentBindingDescription(IMvxBindingContextOwner owner, TTarget target, IMvxFluentBindingDescriptionSet<TSource> set = null)
        {
            _owner = owner;
            _target = target;
            _set = set;
        }

        /// <summary>The next binding of the same set, for chains: set.Bind(a).To(...).Bind(b).To(...).Apply().</summary>
        public MvxFluentBindingDescription<TChildTarget, TSource> Bind<TChildTarget>(TChildTarget childTarget) where TChildTarget : class
            => (_set ?? throw new InvalidOperationException("This binding belongs to no binding set")).Bind(childTarget);

        public MvxFluentBindingDescription<TTarget, TSource> For(string targetPropertyName)
        {
            _description.TargetName = targetPropertyName;
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> For(Expression<Func<TTarget, object>> targetPropertyPath)
        {
            _description.TargetName = string.Join(".", MvxPathParser.FromExpression(targetPropertyPath, _target));
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> To(string sourcePropertyPath)
        {
            _description.SourceSteps = MvxPathParser.FromString(sourcePropertyPath);
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> To(Expression<Func<TSource, object>> sourcePropertyPath)
        {
            _description.SourceSteps = MvxPathParser.FromExpression(sourcePropertyPath);
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> Mode(MvxBindingMode mode)
        {
            _description.Mode = mode;
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> OneWay() => Mode(MvxBindingMode.OneWay);
        public MvxFluentBindingDescription<TTarget, TSource> TwoWay() => Mode(MvxBindingMode.TwoWay);
        public MvxFluentBindingDescription<TTarget, TSource> OneTime() => Mode(MvxBindingMode.OneTime);
        public MvxFluentBindingDescription<TTarget, TSource> OneWayToSource() => Mode(MvxBindingMode.OneWayToSource);

        public MvxFluentBindingDescription<TTarget, TSource> WithConversion(IMvxValueConverter converter, object converterParameter = null)
        {
            _description.Converter = converter;
            _description.ConverterParameter = converterParameter;
            return this;
        }

        /// <summary>A converter registered under that name (its class name without "ValueConverter" or "Converter").</summary>
        public MvxFluentBindingDescription<TTarget, TSource> WithConversion(string converterName, object converterParameter = null)
        {
            _converterName = converterName;
            _description.ConverterParameter = converterParameter;
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> WithConversion<TValueConverter>(object converterParameter = null)
            where TValueConverter : IMvxValueConverter
            => WithConversion((IMvxValueConverter)Activator.CreateInstance(typeof(TValueConverter)), converterParameter);

        public MvxFluentBindingDescription<TTarget, TSource> CommandParameter(object parameter)
        {
            _description.HasCommandParameter = true;
            _description.CommandParameter = parameter;
            return this;
        }

        /// <summary>Applies this binding, and the rest of its set (the end of a chain).</summary>
        public void Apply()
        {
            ApplyThis();
            _set?.Apply();
        }

        private void ApplyThis()
        {
            if (_applied) return;
            _applied = true;
            if (_target == null)
            {
                Console.Error.WriteLine($"[Binding] a binding to {string.Join(".", _description.SourceSteps)} has no target view; left out");
                return;
            }

            _description.TargetName ??= MvxDefaultBindingNames.For(_target);
            var bindingContext = _owner.BindingContext ?? throw new InvalidOperationException($"{_owner.GetType().Name} has no BindingContext to bind in");
            MvxBinder.Bind(bindingContext, _target, _description, _converterName);
        }
    }
}

namespace MvvmCross.Binding
{
    internal static class MvxDefaultBindingNames
    {
        /// <summary>
        /// This stub knows a default target for only these four view kinds, checked in this order
        /// so that a CompoundButton gets Checked rather than Click. MvvmCross registers defaults
        /// for more Android views, so any other view here needs For, or its binding is reported and
        /// left out.
        /// </summary>
        public static string For(object target) => target switch
        {
            Android.Widget.CompoundButton _ => "Checked",
            Android.Widget.Button _ => "Click",
            Android.Widget.TextView _ => "Text",
            MvvmCross.DroidX.RecyclerView.MvxRecyclerView _ => "ItemsSource",
            _ => null
        };
    }
}

namespace MvvmCross.Converters
{
    public interface IMvxValueConverterLookup
    {
        IMvxValueConverter Find(string converterName);
    }

    /// <summary>Value converters by name, as WithConversion("Name") finds them.</summary>
    public class MvxValueConverterRegistry : IMvxValueConverterLookup
    {
        private readonly Dictionary<string, IMvxValueConverter> _converters = new Dictionary<string, IMvxValueConverter>();

        public void AddOrOverwrite(string name, IMvxValueConverter converter)
        {
            lock (_converters) _converters[name] = converter;
        }

        /// <summary>Registers every public converter class with a parameterless constructor, named without its suffix.</summary>
        public void Fill(IEnumerable<Assembly> assemblies)
        {
            foreach (var type in assemblies.Distinct().SelectMany(a => a.GetExportedTypes()))
            {
                if (type.IsAbstract || type.IsGenericTypeDefinition || !typeof(IMvxValueConverter).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null) continue;
                var name = type.Name;
                foreach (var suffix in new[] { "ValueConverter", "Converter" })
                {
                    if (!name.EndsWith(suffix, StringComparison.Ordinal) || name.Length == suffix.Length) continue;
                    name = name.Substring(0, name.Length - suffix.Length);
                    break;
                }

                AddOrOverwrite(name, (IMvxValueConverter)Activator.CreateInstance(type));
            }
        }

        public IMvxValueConverter Find(string converterName)
        {
            lock (_converters) return _converters.TryGetValue(converterName, out var converter) ? converter : null;
        }
    }
}

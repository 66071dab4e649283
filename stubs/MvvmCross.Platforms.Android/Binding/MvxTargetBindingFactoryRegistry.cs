// Stand-in for MvvmCross.Binding (not served here): how a binding finds the target binding for a view and a name.
// Factories registered for a type and name (MvxCustomBindingFactory, as the app's Setup registers them) come first,
// looked up from the view's own type through its base types and interfaces; a later registration for the same type and
// name replaces the earlier one. Without one, an event of that name binds a command to it (e.g. Click), and a public
// property of that name is set by reflection (two-way when the view has a "<Name>Changed" or "<Name>Change" event).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using MvvmCross.Base;
using MvvmCross.Binding.Bindings.Target;

namespace MvvmCross.Binding.Bindings.Target.Construction
{
    public class MvxTypeAndNamePair
    {
        public MvxTypeAndNamePair(Type type, string name)
        {
            Type = type;
            Name = name;
        }

        public Type Type { get; }
        public string Name { get; }
    }

    public interface IMvxPluginTargetBindingFactory
    {
        IEnumerable<MvxTypeAndNamePair> SupportedTypes { get; }
        IMvxTargetBinding CreateBinding(object source, string targetName);
    }

    public interface IMvxTargetBindingFactory
    {
        /// <summary>Null when nothing on the target answers to that name.</summary>
        IMvxTargetBinding CreateBinding(object target, string targetName);
    }

    public interface IMvxTargetBindingFactoryRegistry : IMvxTargetBindingFactory
    {
        void RegisterFactory(IMvxPluginTargetBindingFactory factory);
    }

    public class MvxCustomBindingFactory<TTarget> : IMvxPluginTargetBindingFactory where TTarget : class
    {
        private readonly string _targetFakePropertyName;
        private readonly Func<TTarget, IMvxTargetBinding> _targetBindingCreator;

        public MvxCustomBindingFactory(string targetFakePropertyName, Func<TTarget, IMvxTargetBinding> targetBindingCreator)
        {
            _targetFakePropertyName = targetFakePropertyName;
            _targetBindingCreator = targetBindingCreator;
        }

        public IEnumerable<MvxTypeAndNamePair> SupportedTypes => new[] { new MvxTypeAndNamePair(typeof(TTarget), _targetFakePropertyName) };

        public IMvxTargetBinding CreateBinding(object source, string targetName) => source is TTarget target ? _targetBindingCreator(target) : null;
    }

    public class MvxTargetBindingFactoryRegistry : IMvxTargetBindingFactoryRegistry
    {
        private readonly Dictionary<(Type, string), IMvxPluginTargetBindingFactory> _factories = new Dictionary<(Type, string), IMvxPluginTargetBindingFactory>();

        /// <summary>The registry bindings use when no setup has registered one (built-in targets only).</summary>
        public static MvxTargetBindingFactoryRegistry Default { get; } = new MvxTargetBindingFactoryRegistry();

        public void RegisterFactory(IMvxPluginTargetBindingFactory factory)
        {
            lock (_factories)
            {
                foreach (var pair in factory.SupportedTypes) _factories[(pair.Type, pair.Name)] = factory;
            }
        }

        public IMvxTargetBinding CreateBinding(object target, string targetName)
        {
            if (target == null || string.IsNullOrEmpty(targetName)) return null;
            var type = target.GetType();
            var candidates = new List<Type>();
            for (var t = type; t != null; t = t.BaseType) candidates.Add(t);
            candidates.AddRange(type.GetInterfaces());
            foreach (var candidate in candidates)
            {
                IMvxPluginTargetBindingFactory factory;
                lock (_factories) _factories.TryGetValue((candidate, targetName), out factory);
                var binding = factory?.CreateBinding(target, targetName);
                if (binding != null) return binding;
            }

            var evt = type.GetEvent(targetName, BindingFlags.Public | BindingFlags.Instance);
            if (MvxMemberLookup.IsPlainEvent(evt)) return new MvxEventCommandTargetBinding(target, evt);
            var property = MvxMemberLookup.FindProperty(type, targetName);
            return property != null ? new MvxPropertyTargetBinding(target, property) : null;
        }
    }
}

namespace MvvmCross.Binding.Bindings.Target
{
    /// <summary>A public property of the view, set by reflection; two-way when the view raises a change event for it.</summary>
    public class MvxPropertyTargetBinding : MvxTargetBinding
    {
        private readonly PropertyInfo _property;
        private readonly EventInfo _changed;
        private Delegate _handler;

        public MvxPropertyTargetBinding(object target, PropertyInfo property) : base(target)
        {
            _property = property;
            var type = target.GetType();
            _changed = new[] { type.GetEvent(property.Name + "Changed"), type.GetEvent(property.Name + "Change") }.FirstOrDefault(MvxMemberLookup.IsPlainEvent);
        }

        public override Type TargetType => _property.PropertyType;

        // A text view's text only changes from code, so only an edit text sends it back by default.
        public override MvxBindingMode DefaultMode =>
            _changed == null || (_property.Name == "Text" && Target is Android.Widget.TextView && !(Target is Android.Widget.EditText))
                ? MvxBindingMode.OneWay
                : MvxBindingMode.TwoWay;

        public override void SetValue(object value)
        {
            if (_property.CanWrite && MvxValueCoercion.TryTo(value, _property.PropertyType, out var coerced)) _property.SetValue(Target, coerced);
        }

        public override void SubscribeToEvents()
        {
            if (_changed == null || _handler != null) return;
            _handler = Delegate.CreateDelegate(_changed.EventHandlerType, this, GetType().GetMethod(nameof(OnTargetChanged), BindingFlags.NonPublic | BindingFlags.Instance));
            _changed.AddEventHandler(Target, _handler);
        }

        private void OnTargetChanged(object sender, EventArgs e) => FireValueChanged(_property.GetValue(Target));

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && _handler != null && Target != null) _changed.RemoveEventHandler(Target, _handler);
            _handler = null;
            base.Dispose(isDisposing);
        }
    }

    /// <summary>
    /// An event of the view (Click...) bound to a command: raising it executes the command when it can execute. For Click
    /// the view is enabled only while the command can execute.
    /// </summary>
    public class MvxEventCommandTargetBinding : MvxTargetBinding
    {
        private readonly EventInfo _event;
        private Delegate _handler;
        private ICommand _command;

        public MvxEventCommandTargetBinding(object target, EventInfo evt) : base(target)
        {
            _event = evt;
            _handler = Delegate.CreateDelegate(evt.EventHandlerType, this, typeof(MvxEventCommandTargetBinding).GetMethod(nameof(OnEvent), BindingFlags.NonPublic | BindingFlags.Instance));
            evt.AddEventHandler(target, _handler);
        }

        public override Type TargetType => typeof(ICommand);

        public override void SetValue(object value)
        {
            if (_command != null) _command.CanExecuteChanged -= OnCanExecuteChanged;
            _command = value as ICommand;
            if (_command != null) _command.CanExecuteChanged += OnCanExecuteChanged;
            RefreshEnabled();
        }

        private void OnEvent(object sender, EventArgs e)
        {
            var command = _command;
            if (command != null && command.CanExecute(null)) command.Execute(null);
        }

        private void OnCanExecuteChanged(object sender, EventArgs e) => MvxBindingDispatch.Run(RefreshEnabled);

        private void RefreshEnabled()
        {
            if (_command != null && _event.Name == "Click" && Target is Android.Views.View view) view.Enabled = _command.CanExecute(null);
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                if (_command != null) _command.CanExecuteChanged -= OnCanExecuteChanged;
                if (Target != null && _handler != null) _event.RemoveEventHandler(Target, _handler);
                _command = null;
                _handler = null;
            }

            base.Dispose(isDisposing);
        }
    }
}

namespace MvvmCross.Binding
{
    /// <summary>Runs view updates through the registered main-thread dispatcher (inline without one).</summary>
    internal static class MvxBindingDispatch
    {
        public static void Run(Action action)
        {
            if (Mvx.IoCProvider.TryResolve<IMvxMainThreadAsyncDispatcher>(out var dispatcher)) dispatcher.ExecuteOnMainThreadAsync(action);
            else action();
        }
    }

    internal static class MvxMemberLookup
    {
        /// <summary>An event whose handlers take (object sender, EventArgs-like e), as view events do.</summary>
        public static bool IsPlainEvent(EventInfo evt)
        {
            var parameters = evt?.EventHandlerType?.GetMethod("Invoke")?.GetParameters();
            return parameters != null && parameters.Length == 2 && parameters[0].ParameterType == typeof(object)
                && typeof(EventArgs).IsAssignableFrom(parameters[1].ParameterType);
        }

        /// <summary>The most derived public instance property of that name (a `new` one hides its base), else one of an interface.</summary>
        public static PropertyInfo FindProperty(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var own = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (own != null && own.GetIndexParameters().Length == 0) return own;
            }

            return type.GetInterfaces().Select(i => i.GetProperty(name)).FirstOrDefault(p => p != null && p.GetIndexParameters().Length == 0);
        }
    }

    internal static class MvxValueCoercion
    {
        /// <summary>Fits a value to a property type (text, numbers, enums); false when it cannot be fitted.</summary>
        public static bool TryTo(object value, Type type, out object result)
        {
            result = value;
            var underlying = Nullable.GetUnderlyingType(type);
            if (value == null)
            {
                if (type.IsValueType && underlying == null) result = Activator.CreateInstance(type);
                return true;
            }

            if (type.IsInstanceOfType(value)) return true;
            var target = underlying ?? type;
            try
            {
                if (target == typeof(string)) result = Convert.ToString(value, CultureInfo.CurrentCulture);
                else if (value is string text && string.IsNullOrWhiteSpace(text) && target.IsValueType) result = underlying != null ? null : Activator.CreateInstance(target);
                else if (target.IsEnum) result = value is string name ? Enum.Parse(target, name, true) : Enum.ToObject(target, value);
                else if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target)) result = Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
                else return false;
                return true;
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
            {
                return false;
            }
        }
    }
}

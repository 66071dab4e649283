// Stand-in for MvvmCross.Binding (not served here): binding contexts and the bindings they hold. A view that owns a
// binding context (IMvxBindingContextOwner) binds its views to the context's DataContext; setting another DataContext
// moves every binding of the context to it. A binding reads its source path and puts the (converted) value on its
// target binding; two-way bindings write the view's changes back through the converter's ConvertBack.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using MvvmCross.Binding.Bindings;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Converters;

namespace MvvmCross.Binding.Bindings
{
    public interface IMvxUpdateableBinding : IDisposable
    {
        object DataContext { get; set; }
    }
}

namespace MvvmCross.Binding.BindingContext
{
    public interface IMvxDataConsumer
    {
        object DataContext { get; set; }
    }

    /// <summary>
    /// Unlike IMvxBindingContext in MvvmCross, this one has no DelayBind. A binding is pointed at
    /// the current DataContext as soon as it is registered.
    /// </summary>
    public interface IMvxBindingContext : IMvxDataConsumer
    {
        event EventHandler DataContextChanged;
        void RegisterBinding(object target, IMvxUpdateableBinding binding);
        void ClearBindings(object target);
        void ClearAllBindings();
    }

    public interface IMvxBindingContextOwner
    {
        IMvxBindingContext BindingContext { get; set; }
    }

    public class MvxBindingContext : IMvxBindingContext
    {
        private readonly List<KeyValuePair<object, IMvxUpdateableBinding>> _bindings = new List<KeyValuePair<object, IMvxUpdateableBinding>>();
        private object _dataContext;

        public MvxBindingContext(object dataContext = null)
        {
            _dataContext = dataContext;
        }

        public event EventHandler DataContextChanged;

        public object DataContext
        {
            get => _dataContext;
            set
            {
                if (ReferenceEquals(_dataContext, value)) return;
                _dataContext = value;
                List<IMvxUpdateableBinding> bindings;
                lock (_bindings) bindings = _bindings.Select(b => b.Value).ToList();
                foreach (var binding in bindings) binding.DataContext = value;
                DataContextChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Keeps the binding and points it at the current DataContext.</summary>
        public void RegisterBinding(object target, IMvxUpdateableBinding binding)
        {
            lock (_bindings) _bindings.Add(new KeyValuePair<object, IMvxUpdateableBinding>(target, binding));
            binding.DataContext = _dataContext;
        }

        public void ClearBindings(object target) => Clear(b => ReferenceEquals(b.Key, target));

        public void ClearAllBindings() => Clear(b => true);

        private void Clear(Func<KeyValuePair<object, IMvxUpdateableBinding>, bool> which)
        {
            List<KeyValuePair<object, IMvxUpdateableBinding>> removed;
            lock (_bindings)
            {
                removed = _bindings.Where(which).ToList();
                _bindings.RemoveAll(b => removed.Contains(b));
            }

            foreach (var binding in removed) binding.Value.Dispose();
        }
    }
}

namespace MvvmCross.Binding
{
    internal sealed class MvxBindingDescription
    {
        public string TargetName;
        public IReadOnlyList<string> SourceSteps = Array.Empty<string>();
        public MvxBindingMode Mode;
        public IMvxValueConverter Converter;
        public object ConverterParameter;
        public bool HasCommandParameter;
        public object CommandParameter;
        public bool HasFallbackValue;
        public object FallbackValue;
    }

    internal sealed class MvxFullBinding : IMvxUpdateableBinding
    {
        private readonly MvxBindingDescription _description;
        private readonly IMvxTargetBinding _target;
        private readonly MvxBindingMode _mode;
        private MvxSourcePath _source;
        private bool _updatingTarget;
        private bool _disposed;
        private object _dataContext;

        public MvxFullBinding(MvxBindingDescription description, IMvxTargetBinding target)
        {
            _description = description;
            _target = target;
            _mode = description.Mode != MvxBindingMode.Default ? description.Mode : target.DefaultMode;
            if (_mode == MvxBindingMode.Default) _mode = MvxBindingMode.TwoWay;
            if (_mode == MvxBindingMode.TwoWay || _mode == MvxBindingMode.OneWayToSource)
            {
                _target.ValueChanged += OnTargetChanged;
                _target.SubscribeToEvents();
            }
        }

        public object DataContext
        {
            get => _dataContext;
            set
            {
                _source?.Dispose();
                _source = null;
                _dataContext = value;
                if (_disposed) return;
                var listens = _mode == MvxBindingMode.OneWay || _mode == MvxBindingMode.TwoWay;
                try
                {
                    _source = new MvxSourcePath(value, _description.SourceSteps, listens ? UpdateTarget : (Action)null);
                }
                catch (Exception ex)
                {
                    Report("reading", ex);
                    return;
                }

                if (_mode != MvxBindingMode.OneWayToSource) UpdateTarget();
            }
        }

        private void UpdateTarget()
        {
            var source = _source;
            if (_disposed || source == null) return;
            var found = source.TryGetValue(out var value);
            if (!found && !_description.HasFallbackValue) return;
            try
            {
                if (!found) value = _description.FallbackValue;
                else if (_description.Converter != null)
                    value = _description.Converter.Convert(value, _target.TargetType, _description.ConverterParameter, CultureInfo.CurrentUICulture);
            }
            catch (Exception ex)
            {
                Report("converting", ex);
                return;
            }

            if (value == MvxBindingConstant.UnsetValue) return;
            if (_description.HasCommandParameter && value is ICommand command) value = new MvxParameterCommand(command, _description.CommandParameter);
            MvxBindingDispatch.Run(() =>
            {
                if (_disposed) return;
                _updatingTarget = true;
                try
                {
                    _target.SetValue(value);
                }
                catch (Exception ex)
                {
                    Report("setting", ex);
                }
                finally
                {
                    _updatingTarget = false;
                }
            });
        }

        private void OnTargetChanged(object sender, MvxTargetChangedEventArgs e)
        {
            var source = _source;
            if (_updatingTarget || _disposed || source == null) return;
            var value = e.Value;
            try
            {
                if (_description.Converter != null)
                    value = _description.Converter.ConvertBack(value, source.LeafType, _description.ConverterParameter, CultureInfo.CurrentUICulture);
                if (value != MvxBindingConstant.UnsetValue) source.TrySetValue(value);
            }
            catch (NotImplementedException)
            {
                // A converter without ConvertBack leaves the source as it is.
            }
        }

        /// <summary>
        /// This stub writes binding failures to standard error. MvvmCross reports them through its
        /// own binding log.
        /// </summary>
        private void Report(string what, Exception ex)
            => Console.Error.WriteLine($"[Binding] {what} {_description.TargetName} <- {string.Join(".", _description.SourceSteps)} failed: {ex.GetBaseException().Message}");

        public void Dispose()
        {
            _disposed = true;
            _source?.Dispose();
            _source = null;
            _target.ValueChanged -= OnTargetChanged;
            _target.Dispose();
        }
    }

    /// <summary>A bound command that always runs with the binding's CommandParameter.</summary>
    internal sealed class MvxParameterCommand : ICommand
    {
        private readonly ICommand _inner;
        private readonly object _parameter;

        public MvxParameterCommand(ICommand inner, object parameter)
        {
            _inner = inner;
            _parameter = parameter;
        }

        public event EventHandler CanExecuteChanged
        {
            add => _inner.CanExecuteChanged += value;
            remove => _inner.CanExecuteChanged -= value;
        }

        public bool CanExecute(object parameter) => _inner.CanExecute(_parameter);

        public void Execute(object parameter) => _inner.Execute(_parameter);
    }
}

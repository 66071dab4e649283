// Stand-in for MvvmCross (not served here): property change notification for view models and list items.
// Changes are raised at once through the main-thread dispatcher (on Android, a lock; inline when none is registered).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MvvmCross.Base;

namespace MvvmCross.ViewModels
{
    public interface IMvxNotifyPropertyChanged : INotifyPropertyChanged
    {
        Task RaisePropertyChanged<T>(Expression<Func<T>> property);
        Task RaisePropertyChanged(string whichProperty);
        Task RaisePropertyChanged(PropertyChangedEventArgs changedArgs);
        Task RaiseAllPropertiesChanged();
    }

    public abstract class MvxNotifyPropertyChanged : IMvxNotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public Task RaisePropertyChanged<T>(Expression<Func<T>> property) => RaisePropertyChanged(PropertyName(property));

        public Task RaisePropertyChanged([CallerMemberName] string whichProperty = "") => RaisePropertyChanged(new PropertyChangedEventArgs(whichProperty));

        /// <summary>As MvvmCross (its AlwaysRaiseInpcOnUserInterfaceThread default): listeners run on the main thread.</summary>
        public virtual Task RaisePropertyChanged(PropertyChangedEventArgs changedArgs)
        {
            return InvokeOnMainThreadAsync(() =>
            {
                PropertyChanged?.Invoke(this, changedArgs);
                return Task.CompletedTask;
            });
        }

        /// <summary>An empty property name tells listeners that every property may have changed.</summary>
        public Task RaiseAllPropertiesChanged() => RaisePropertyChanged(new PropertyChangedEventArgs(string.Empty));

        /// <summary>Runs the work through the registered main-thread dispatcher (inline when none is registered).</summary>
        protected Task InvokeOnMainThreadAsync(Func<Task> action, bool maskExceptions = true)
        {
            var dispatcher = Mvx.IoCProvider.TryResolve(out IMvxMainThreadAsyncDispatcher registered) ? registered : new MvxInlineMainThreadDispatcher();
            return dispatcher.ExecuteOnMainThreadAsync(action, maskExceptions);
        }

        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value)) return false;
            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        private static string PropertyName<T>(Expression<Func<T>> property)
        {
            var body = property?.Body is UnaryExpression unary ? unary.Operand : property?.Body;
            return body is MemberExpression member
                ? member.Member.Name
                : throw new ArgumentException("The expression must name a property, e.g. () => Title", nameof(property));
        }
    }
}

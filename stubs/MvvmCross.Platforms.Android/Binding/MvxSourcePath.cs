// Stand-in for MvvmCross.Binding (not served here): the source side of a binding. A path ("Car.Title", "Items[0]") is
// read step by step from the data context; every object on the way that raises PropertyChanged (or CollectionChanged,
// for an index step) is listened to, so a change anywhere on the path reads the path again and tells the binding.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace MvvmCross.Binding
{
    internal static class MvxPathParser
    {
        /// <summary>"A.B[0].C" as the steps A, B, [0], C; "" or "." is the data context itself.</summary>
        public static IReadOnlyList<string> FromString(string path)
        {
            var steps = new List<string>();
            foreach (var part in (path ?? string.Empty).Split('.'))
            {
                var rest = part.Trim();
                var bracket = rest.IndexOf('[');
                if (bracket != 0 && rest.Length > 0) steps.Add(bracket < 0 ? rest : rest.Substring(0, bracket));
                while (bracket >= 0)
                {
                    var end = rest.IndexOf(']', bracket);
                    if (end < 0) throw new ArgumentException($"Unclosed index in binding path '{path}'");
                    steps.Add(rest.Substring(bracket, end - bracket + 1));
                    rest = rest.Substring(end + 1);
                    bracket = rest.IndexOf('[');
                }
            }

            return steps;
        }

        /// <summary>The steps of vm => vm.A.B[0]; a method call returning a name (v => v.BindClick()) is run on the target.</summary>
        public static IReadOnlyList<string> FromExpression(LambdaExpression lambda, object target = null)
        {
            var steps = new List<string>();
            var expression = lambda.Body;
            while (true)
            {
                switch (expression)
                {
                    case UnaryExpression unary when unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked || unary.NodeType == ExpressionType.TypeAs:
                        expression = unary.Operand;
                        continue;
                    case MemberExpression member when member.Expression != null:
                        steps.Insert(0, member.Member.Name);
                        expression = member.Expression;
                        continue;
                    case MethodCallExpression call when call.Method.Name == "get_Item" && call.Object != null && call.Arguments.Count == 1:
                        steps.Insert(0, "[" + Evaluate(call.Arguments[0]) + "]");
                        expression = call.Object;
                        continue;
                    case BinaryExpression index when index.NodeType == ExpressionType.ArrayIndex:
                        steps.Insert(0, "[" + Evaluate(index.Right) + "]");
                        expression = index.Left;
                        continue;
                    case MethodCallExpression call when steps.Count == 0 && call.Method.ReturnType == typeof(string) && target != null:
                        return FromString((string)lambda.Compile().DynamicInvoke(target));
                    case ParameterExpression _:
                        return steps;
                    default:
                        throw new ArgumentException($"Cannot bind to {lambda}: only property paths can be bound");
                }
            }
        }

        private static object Evaluate(Expression expression) => Expression.Lambda(expression).Compile().DynamicInvoke();
    }

    internal sealed class MvxSourcePath : IDisposable
    {
        private readonly object _lock = new object();
        private readonly IReadOnlyList<string> _steps;
        private readonly Action _changed;
        private readonly object[] _objects;
        private readonly List<Action> _unsubscribe = new List<Action>();
        private bool _resolved;
        private bool _disposed;

        /// <summary>With a null changed callback nothing is listened to (a one-time read).</summary>
        public MvxSourcePath(object root, IReadOnlyList<string> steps, Action changed)
        {
            _steps = steps;
            _changed = changed;
            _objects = new object[steps.Count + 1];
            _objects[0] = root;
            lock (_lock) Resolve();
        }

        public bool TryGetValue(out object value)
        {
            lock (_lock)
            {
                value = _resolved ? _objects[_steps.Count] : null;
                return _resolved;
            }
        }

        /// <summary>The type the last step holds (object when it cannot be told).</summary>
        public Type LeafType
        {
            get
            {
                lock (_lock)
                {
                    var parent = _steps.Count == 0 ? null : _objects[_steps.Count - 1];
                    return parent == null ? typeof(object) : LeafProperty(parent)?.PropertyType ?? typeof(object);
                }
            }
        }

        public bool TrySetValue(object value)
        {
            object parent;
            lock (_lock) parent = _steps.Count == 0 ? null : _objects[_steps.Count - 1];
            if (parent == null) return false;
            var step = _steps[_steps.Count - 1];
            if (IsIndex(step) && parent is IList list && int.TryParse(Index(step), out var position) && position >= 0 && position < list.Count)
            {
                list[position] = value;
                return true;
            }

            var property = LeafProperty(parent);
            if (property == null || !property.CanWrite || !MvxValueCoercion.TryTo(value, property.PropertyType, out var coerced)) return false;
            property.SetValue(parent, coerced);
            return true;
        }

        public void Dispose()
        {
            lock (_lock)
            {
                _disposed = true;
                Unsubscribe();
            }
        }

        private PropertyInfo LeafProperty(object parent)
        {
            var step = _steps[_steps.Count - 1];
            return IsIndex(step) ? null : MvxMemberLookup.FindProperty(parent.GetType(), step);
        }

        private void Resolve()
        {
            Unsubscribe();
            _resolved = _objects[0] != null;
            for (var i = 0; i < _steps.Count && _resolved; i++)
            {
                var current = _objects[i];
                var step = _steps[i];
                Listen(current, step);
                _resolved = TryRead(current, step, out var next);
                _objects[i + 1] = next;
                if (next == null && i + 1 < _steps.Count) _resolved = false;
            }
        }

        private void Listen(object source, string step)
        {
            if (_changed == null) return;
            if (source is INotifyPropertyChanged notifier)
            {
                PropertyChangedEventHandler handler = (s, e) =>
                {
                    if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == step || (IsIndex(step) && e.PropertyName == "Item[]")) OnChanged();
                };
                notifier.PropertyChanged += handler;
                _unsubscribe.Add(() => notifier.PropertyChanged -= handler);
            }

            if (IsIndex(step) && source is INotifyCollectionChanged collection)
            {
                NotifyCollectionChangedEventHandler handler = (s, e) => OnChanged();
                collection.CollectionChanged += handler;
                _unsubscribe.Add(() => collection.CollectionChanged -= handler);
            }
        }

        private void OnChanged()
        {
            lock (_lock)
            {
                if (_disposed) return;
                Resolve();
            }

            _changed();
        }

        private void Unsubscribe()
        {
            foreach (var unsubscribe in _unsubscribe) unsubscribe();
            _unsubscribe.Clear();
        }

        private static bool TryRead(object source, string step, out object value)
        {
            value = null;
            if (IsIndex(step))
            {
                var key = Index(step);
                if (source is IList list)
                {
                    if (!int.TryParse(key, out var position) || position < 0 || position >= list.Count) return false;
                    value = list[position];
                    return true;
                }

                if (source is IDictionary dictionary)
                {
                    if (!dictionary.Contains(key)) return false;
                    value = dictionary[key];
                    return true;
                }

                var indexer = source.GetType().GetProperties().FirstOrDefault(p => p.GetIndexParameters().Length == 1);
                if (indexer == null) return false;
                var parameterType = indexer.GetIndexParameters()[0].ParameterType;
                if (!MvxValueCoercion.TryTo(key, parameterType, out var index)) return false;
                try
                {
                    value = indexer.GetValue(source, new[] { index });
                    return true;
                }
                catch (TargetInvocationException)
                {
                    return false;
                }
            }

            var property = MvxMemberLookup.FindProperty(source.GetType(), step);
            if (property != null)
            {
                value = property.GetValue(source);
                return true;
            }

            var field = source.GetType().GetField(step, BindingFlags.Public | BindingFlags.Instance);
            if (field == null) return false;
            value = field.GetValue(source);
            return true;
        }

        private static bool IsIndex(string step) => step.StartsWith("[", StringComparison.Ordinal);

        private static string Index(string step) => step.Substring(1, step.Length - 2).Trim().Trim('"');
    }
}

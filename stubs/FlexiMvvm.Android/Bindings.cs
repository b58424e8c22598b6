// Stand-in for FlexiMvvm's Android part (FlexiMvvm.Bindings): binding sets that move values between a
// view model (the source) and views (the targets), written from the project's calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;
using FlexiMvvm.Bindings.Custom.Core;
using FlexiMvvm.ValueConverters;

namespace FlexiMvvm.Bindings
{
    /// <summary>How a binding moves values.</summary>
    public enum BindingMode
    {
        /// <summary>Source to target.</summary>
        OneWay,
        /// <summary>Both ways.</summary>
        TwoWay,
        /// <summary>Target to source (a source command runs).</summary>
        OneWayToSource,
        /// <summary>Source to target once, when the binding is applied.</summary>
        OneTime
    }

    /// <summary>How a bound target is held.</summary>
    public enum ItemReferenceType
    {
        /// <summary>Held for as long as the binding set lives (view holders have no other owner).</summary>
        ViewHolder,

        /// <summary>Held the same way, for a target bound without a view holder of its own.</summary>
        WithoutTarget,

        /// <summary>Held the same way; named by callers that let the view own the target.</summary>
        Weak,

        /// <summary>Held the same way; named by callers that hold the target instance themselves.</summary>
        INSTANCE
    }

    /// <summary>A reference to a binding target.</summary>
    public interface IItemReference<out TItem>
        where TItem : class
    {
        /// <summary>The target, or null when it is gone.</summary>
        TItem GetItem();
    }

    internal sealed class ItemReference<TItem> : IItemReference<TItem>
        where TItem : class
    {
        private readonly TItem _item;

        public ItemReference(TItem item)
        {
            _item = item ?? throw new ArgumentNullException(nameof(item));
        }

        public TItem GetItem() => _item;
    }

    /// <summary>
    /// The target end of a binding: how a value is put into the target item, and how the target reports a
    /// new value (an event) back to the source.
    /// </summary>
    public abstract class TargetItemBinding<TTargetItem, TTargetValue>
        where TTargetItem : class
    {
        private readonly IItemReference<TTargetItem> _itemReference;
        private readonly Func<string> _getTargetName;

        protected TargetItemBinding(IItemReference<TTargetItem> itemReference, Func<string> getTargetName)
        {
            _itemReference = itemReference ?? throw new ArgumentNullException(nameof(itemReference));
            _getTargetName = getTargetName ?? throw new ArgumentNullException(nameof(getTargetName));
        }

        protected virtual BindingMode BindingMode => BindingMode.OneWay;

        internal BindingMode Mode => BindingMode;

        internal string TargetName => _getTargetName();

        /// <summary>Raised with each value the target reports.</summary>
        internal event Action<TTargetValue> ValueChanged;

        protected bool TryGetItem(out TTargetItem item)
        {
            item = _itemReference.GetItem();
            return item != null;
        }

        protected virtual void SubscribeToEvents(TTargetItem item)
        {
        }

        protected virtual void UnsubscribeFromEvents(TTargetItem item)
        {
        }

        protected virtual bool TryGetValue(TTargetItem item, out TTargetValue value)
        {
            value = default;
            return false;
        }

        protected virtual bool TrySetValue(TTargetItem item, TTargetValue value) => false;

        protected void RaiseValueChanged(TTargetValue value) => ValueChanged?.Invoke(value);

        internal void Subscribe()
        {
            if (TryGetItem(out var item))
            {
                SubscribeToEvents(item);
            }
        }

        internal void Unsubscribe()
        {
            if (TryGetItem(out var item))
            {
                UnsubscribeFromEvents(item);
            }
        }

        internal void SetValue(TTargetValue value)
        {
            if (TryGetItem(out var item))
            {
                TrySetValue(item, value);
            }
        }

        internal void HandleCanExecute(bool canExecute)
        {
            if (this is ITargetItemCommandListener<TTargetItem> listener && TryGetItem(out var item))
            {
                listener.HandleCanExecuteCommandChanged(item, canExecute);
            }
        }
    }

    internal interface IBinding : IDisposable
    {
        void Apply();
    }

    /// <summary>
    /// The bindings of one source item (a view model). <see cref="Apply"/> starts them all: each pushes the
    /// source's current value to its target and follows later changes; <see cref="Dispose"/> stops them.
    /// </summary>
    public class BindingSet<TSourceItem> : IDisposable
        where TSourceItem : class
    {
        private readonly List<IBinding> _bindings = new List<IBinding>();
        private bool _applied;

        /// <summary>A null source item is allowed: its bindings give their targets default values.</summary>
        public BindingSet(TSourceItem sourceItem)
        {
            SourceItem = sourceItem;
        }

        internal TSourceItem SourceItem { get; }

        public TargetItemBindingSetItem<TSourceItem, TTargetItem> Bind<TTargetItem>(TTargetItem targetItem)
            where TTargetItem : class
        {
            if (targetItem == null)
            {
                throw new ArgumentNullException(nameof(targetItem));
            }

            return new TargetItemBindingSetItem<TSourceItem, TTargetItem>(this, new ItemReference<TTargetItem>(targetItem));
        }

        /// <summary>
        /// The reference type is ignored here, so every target is held strongly through
        /// ItemReference for as long as the binding set keeps the binding. FlexiMvvm instead uses
        /// this argument to choose how the target is held.
        /// </summary>
        public TargetItemBindingSetItem<TSourceItem, TTargetItem> Bind<TTargetItem>(TTargetItem targetItem, ItemReferenceType referenceType)
            where TTargetItem : class
            => Bind(targetItem);

        internal void Add(IBinding binding)
        {
            _bindings.Add(binding);
            if (_applied)
            {
                binding.Apply();
            }
        }

        public void Apply()
        {
            if (_applied)
            {
                return;
            }

            _applied = true;
            foreach (var binding in _bindings.ToArray())
            {
                binding.Apply();
            }
        }

        public void Dispose()
        {
            foreach (var binding in _bindings)
            {
                binding.Dispose();
            }

            _bindings.Clear();
            _applied = false;
        }
    }

    /// <summary>What <see cref="BindingSet{TSourceItem}.Bind{TTargetItem}(TTargetItem)"/> returns: pick the target's binding.</summary>
    public sealed class TargetItemBindingSetItem<TSourceItem, TTargetItem>
        where TSourceItem : class
        where TTargetItem : class
    {
        private readonly BindingSet<TSourceItem> _bindingSet;
        private readonly IItemReference<TTargetItem> _itemReference;

        internal TargetItemBindingSetItem(BindingSet<TSourceItem> bindingSet, IItemReference<TTargetItem> itemReference)
        {
            _bindingSet = bindingSet;
            _itemReference = itemReference;
        }

        public SourceItemBindingSetItem<TSourceItem, TBindingTarget, TTargetValue> For<TBindingTarget, TTargetValue>(
            Func<IItemReference<TTargetItem>, TargetItemBinding<TBindingTarget, TTargetValue>> targetBinding)
            where TBindingTarget : class
        {
            if (targetBinding == null)
            {
                throw new ArgumentNullException(nameof(targetBinding));
            }

            return new SourceItemBindingSetItem<TSourceItem, TBindingTarget, TTargetValue>(_bindingSet, targetBinding(_itemReference));
        }
    }

    /// <summary>What <c>For</c> returns: pick the source property.</summary>
    public sealed class SourceItemBindingSetItem<TSourceItem, TTargetItem, TTargetValue> : ISourceItemBindingBuilder<TSourceItem, TTargetValue>
        where TSourceItem : class
        where TTargetItem : class
    {
        private readonly BindingSet<TSourceItem> _bindingSet;
        private readonly TargetItemBinding<TTargetItem, TTargetValue> _targetBinding;

        internal SourceItemBindingSetItem(BindingSet<TSourceItem> bindingSet, TargetItemBinding<TTargetItem, TTargetValue> targetBinding)
        {
            _bindingSet = bindingSet;
            _targetBinding = targetBinding ?? throw new ArgumentNullException(nameof(targetBinding));
        }

        public Binding<TSourceItem, TSourceValue, TTargetItem, TTargetValue> To<TSourceValue>(Expression<Func<TSourceItem, TSourceValue>> sourcePath)
        {
            var binding = new Binding<TSourceItem, TSourceValue, TTargetItem, TTargetValue>(_bindingSet.SourceItem, sourcePath, _targetBinding);
            _bindingSet.Add(binding);
            return binding;
        }

        void ISourceItemBindingBuilder<TSourceItem, TTargetValue>.To<TSourceValue>(Expression<Func<TSourceItem, TSourceValue>> sourcePath) => To(sourcePath);
    }

    /// <summary>A <c>For</c> result seen without its target item type: pick the source property.</summary>
    public interface ISourceItemBindingBuilder<TSourceItem, TTargetValue>
        where TSourceItem : class
    {
        void To<TSourceValue>(Expression<Func<TSourceItem, TSourceValue>> sourcePath);
    }

    /// <summary>
    /// One binding. The source path is watched through <see cref="INotifyPropertyChanged"/> at every level;
    /// values go to the target through the converter. A value the target reports goes back through the
    /// converter and either runs the source command or is set on the source property.
    /// </summary>
    public sealed class Binding<TSourceItem, TSourceValue, TTargetItem, TTargetValue> : IBinding
        where TSourceItem : class
        where TTargetItem : class
    {
        private readonly TSourceItem _sourceItem;
        private readonly Func<TSourceItem, TSourceValue> _getSourceValue;
        private readonly List<(Func<TSourceItem, object> Owner, string Member)> _observedMembers;
        private readonly Func<TSourceItem, object> _getSettableOwner;
        private readonly MemberInfo _settableMember;
        private readonly TargetItemBinding<TTargetItem, TTargetValue> _targetBinding;
        private readonly List<Action> _unsubscribeSource = new List<Action>();
        private IValueConverter _converter;
        private object _converterParameter;
        private CultureInfo _converterCulture;
        private object _commandParameter;
        private bool _hasCommandParameter;
        private BindingMode _mode;
        private ICommand _command;
        private bool _applied;

        internal Binding(TSourceItem sourceItem, Expression<Func<TSourceItem, TSourceValue>> sourcePath, TargetItemBinding<TTargetItem, TTargetValue> targetBinding)
        {
            if (sourcePath == null)
            {
                throw new ArgumentNullException(nameof(sourcePath));
            }

            _sourceItem = sourceItem;
            _targetBinding = targetBinding;
            _mode = targetBinding.Mode;
            _getSourceValue = sourcePath.Compile();
            _observedMembers = MemberChains(sourcePath);

            var body = StripConvert(sourcePath.Body);
            if (body is MemberExpression member && member.Expression != null)
            {
                _settableMember = member.Member;
                _getSettableOwner = Expression.Lambda<Func<TSourceItem, object>>(
                    Expression.Convert(member.Expression, typeof(object)), sourcePath.Parameters).Compile();
            }
        }

        public Binding<TSourceItem, TSourceValue, TTargetItem, TTargetValue> WithConversion<TValueConverter>()
            where TValueConverter : IValueConverter, new()
            => WithConversion(new TValueConverter());

        public Binding<TSourceItem, TSourceValue, TTargetItem, TTargetValue> WithConversion<TValueConverter>(object converterParameter)
            where TValueConverter : IValueConverter, new()
            => WithConversion(new TValueConverter(), converterParameter);

        /// <summary>The converter gets the given culture (the current culture when null).</summary>
        public Binding<TSourceItem, TSourceValue, TTargetItem, TTargetValue> WithConversion<TValueConverter>(object converterParameter, CultureInfo converterCulture)
            where TValueConverter : IValueConverter, new()
        {
            _converterCulture = converterCulture;
            return WithConversion(new TValueConverter(), converterParameter);
        }

        public Binding<TSourceItem, TSourceValue, TTargetItem, TTargetValue> WithConversion(IValueConverter converter, object parameter = null)
        {
            _converter = converter ?? throw new ArgumentNullException(nameof(converter));
            _converterParameter = parameter;
            return this;
        }

        public Binding<TSourceItem, TSourceValue, TTargetItem, TTargetValue> WithCommandParameter(object parameter)
        {
            _commandParameter = parameter;
            _hasCommandParameter = true;
            return this;
        }

        public Binding<TSourceItem, TSourceValue, TTargetItem, TTargetValue> TwoWay()
        {
            _mode = BindingMode.TwoWay;
            return this;
        }

        public Binding<TSourceItem, TSourceValue, TTargetItem, TTargetValue> OneTime()
        {
            _mode = BindingMode.OneTime;
            return this;
        }

        void IBinding.Apply()
        {
            if (_applied)
            {
                return;
            }

            _applied = true;
            _targetBinding.ValueChanged += OnTargetValueChanged;
            _targetBinding.Subscribe();
            RefreshFromSource();
        }

        public void Dispose()
        {
            if (!_applied)
            {
                return;
            }

            _applied = false;
            _targetBinding.ValueChanged -= OnTargetValueChanged;
            _targetBinding.Unsubscribe();
            UnsubscribeSource();
        }

        private void RefreshFromSource()
        {
            UnsubscribeSource();
            foreach (var (owner, memberName) in _mode == BindingMode.OneTime ? new List<(Func<TSourceItem, object>, string)>() : _observedMembers)
            {
                if (TryEvaluate(owner, out var ownerValue) && ownerValue is INotifyPropertyChanged notifier)
                {
                    PropertyChangedEventHandler handler = (s, e) =>
                    {
                        if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == memberName)
                        {
                            RefreshFromSource();
                        }
                    };
                    notifier.PropertyChanged += handler;
                    _unsubscribeSource.Add(() => notifier.PropertyChanged -= handler);
                }
            }

            TryEvaluate(s => _getSourceValue(s), out var value);

            // A command source (bound in any mode) is not a value for the target: the target's changes run it.
            if (_mode == BindingMode.OneWayToSource || (value is ICommand && !(value is TTargetValue)))
            {
                SetCommand(value as ICommand);
                return;
            }

            if (_converter != null)
            {
                var result = _converter.Convert(value, typeof(TTargetValue), _converterParameter, _converterCulture ?? CultureInfo.CurrentCulture);
                if (!result.IsValueSet)
                {
                    return;
                }

                value = result.Value;
            }

            _targetBinding.SetValue(ValueCast.To<TTargetValue>(value));
        }

        private void SetCommand(ICommand command)
        {
            if (ReferenceEquals(_command, command))
            {
                return;
            }

            if (_command != null)
            {
                _command.CanExecuteChanged -= OnCanExecuteChanged;
            }

            _command = command;
            if (_command != null)
            {
                _command.CanExecuteChanged += OnCanExecuteChanged;
                _targetBinding.HandleCanExecute(_command.CanExecute(_hasCommandParameter ? _commandParameter : null));
            }
        }

        private void OnCanExecuteChanged(object sender, EventArgs e)
        {
            if (_command != null)
            {
                _targetBinding.HandleCanExecute(_command.CanExecute(_hasCommandParameter ? _commandParameter : null));
            }
        }

        private void OnTargetValueChanged(TTargetValue targetValue)
        {
            if (_mode == BindingMode.OneWay || _mode == BindingMode.OneTime)
            {
                return;
            }

            object value = targetValue;
            if (_converter != null)
            {
                var result = _converter.ConvertBack(value, typeof(TSourceValue), _converterParameter, _converterCulture ?? CultureInfo.CurrentCulture);
                if (!result.IsValueSet)
                {
                    return;
                }

                value = result.Value;
            }

            if (_mode == BindingMode.OneWayToSource || _command != null)
            {
                TryEvaluate(s => _getSourceValue(s), out var current);
                if (current is ICommand command)
                {
                    var parameter = _hasCommandParameter ? _commandParameter : value;
                    if (command.CanExecute(parameter))
                    {
                        command.Execute(parameter);
                    }

                    return;
                }
            }

            if (_settableMember == null || !TryEvaluate(_getSettableOwner, out var owner) || owner == null)
            {
                return;
            }

            switch (_settableMember)
            {
                case PropertyInfo property when property.CanWrite:
                    property.SetValue(owner, ValueCast.To(value, property.PropertyType));
                    break;
                case FieldInfo field:
                    field.SetValue(owner, ValueCast.To(value, field.FieldType));
                    break;
            }
        }

        private void UnsubscribeSource()
        {
            foreach (var unsubscribe in _unsubscribeSource)
            {
                unsubscribe();
            }

            _unsubscribeSource.Clear();
        }

        private bool TryEvaluate(Func<TSourceItem, object> evaluate, out object value)
        {
            try
            {
                value = evaluate(_sourceItem);
                return true;
            }
            catch (NullReferenceException)
            {
                // A null along the path: the value is the default until the path is complete.
                value = default(TSourceValue);
                return false;
            }
        }

        private static Expression StripConvert(Expression expression)
        {
            while (expression is UnaryExpression unary && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked))
            {
                expression = unary.Operand;
            }

            return expression;
        }

        /// <summary>Every member access on the path, with a getter of the object that owns it.</summary>
        private static List<(Func<TSourceItem, object>, string)> MemberChains(Expression<Func<TSourceItem, TSourceValue>> path)
        {
            var found = new List<(Func<TSourceItem, object>, string)>();
            new MemberCollector(member =>
            {
                if (member.Expression != null && ReferencesParameter(member.Expression, path.Parameters[0]))
                {
                    var owner = Expression.Lambda<Func<TSourceItem, object>>(Expression.Convert(member.Expression, typeof(object)), path.Parameters).Compile();
                    found.Add((owner, member.Member.Name));
                }
            }).Visit(path.Body);
            return found;
        }

        private static bool ReferencesParameter(Expression expression, ParameterExpression parameter)
        {
            var finder = new ParameterFinder(parameter);
            finder.Visit(expression);
            return finder.Found;
        }

        private sealed class MemberCollector : ExpressionVisitor
        {
            private readonly Action<MemberExpression> _onMember;

            public MemberCollector(Action<MemberExpression> onMember)
            {
                _onMember = onMember;
            }

            protected override Expression VisitMember(MemberExpression node)
            {
                _onMember(node);
                return base.VisitMember(node);
            }

            protected override Expression VisitLambda<T>(Expression<T> node) => node;
        }

        private sealed class ParameterFinder : ExpressionVisitor
        {
            private readonly ParameterExpression _parameter;

            public ParameterFinder(ParameterExpression parameter)
            {
                _parameter = parameter;
            }

            public bool Found { get; private set; }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                Found |= node == _parameter;
                return node;
            }
        }
    }

    internal static class ValueCast
    {
        public static T To<T>(object value) => (T)To(value, typeof(T));

        public static object To(object value, Type type)
        {
            if (value == null)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }

            if (type.IsInstanceOfType(value))
            {
                return value;
            }

            if (type == typeof(string))
            {
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            }

            var underlying = Nullable.GetUnderlyingType(type) ?? type;
            if (underlying.IsEnum)
            {
                return Enum.ToObject(underlying, value);
            }

            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(underlying))
            {
                return Convert.ChangeType(value, underlying, CultureInfo.CurrentCulture);
            }

            throw new InvalidCastException($"A binding cannot turn {value.GetType().Name} into {type.Name}.");
        }
    }
}

namespace FlexiMvvm.Bindings.Custom.Core
{
    /// <summary>A target binding that follows the CanExecute of the source command.</summary>
    public interface ITargetItemCommandListener<in TTargetItem>
        where TTargetItem : class
    {
        void HandleCanExecuteCommandChanged(TTargetItem item, bool canExecute);
    }
}

// Stand-in for FlexiMvvm's Android part (FlexiMvvm.Bindings.Custom): target bindings made of delegates,
// written from the project's calls.
using System;
using FlexiMvvm.Bindings.Custom.Core;

namespace FlexiMvvm.Bindings.Custom
{
    /// <summary>Source to target: each source value goes to <c>setAction</c>.</summary>
    public class TargetItemOneWayCustomBinding<TTargetItem, TTargetValue> : TargetItemBinding<TTargetItem, TTargetValue>
        where TTargetItem : class
    {
        private readonly Action<TTargetItem, TTargetValue> _setAction;

        public TargetItemOneWayCustomBinding(
            IItemReference<TTargetItem> itemReference,
            Action<TTargetItem, TTargetValue> setAction,
            Func<string> propertyName)
            : base(itemReference, propertyName)
        {
            _setAction = setAction ?? throw new ArgumentNullException(nameof(setAction));
        }

        protected override bool TrySetValue(TTargetItem item, TTargetValue value)
        {
            _setAction(item, value);
            return true;
        }
    }

    /// <summary>Target to source: the subscribed event hands <c>getValue</c>'s value to the source (its command runs).</summary>
    public class TargetItemOneWayToSourceCustomBinding<TTargetItem, TTargetValue> : TargetItemBinding<TTargetItem, TTargetValue>, ITargetItemCommandListener<TTargetItem>
        where TTargetItem : class
    {
        private readonly Action<TTargetItem, EventHandler> _subscribe;
        private readonly Action<TTargetItem, EventHandler> _unsubscribe;
        private readonly Action<TTargetItem, bool> _handleCanExecuteCommandChanged;
        private readonly Func<TTargetItem, TTargetValue> _getValue;
        private readonly EventHandler _handler;

        public TargetItemOneWayToSourceCustomBinding(
            IItemReference<TTargetItem> itemReference,
            Action<TTargetItem, EventHandler> subscribe,
            Action<TTargetItem, EventHandler> unsubscribe,
            Action<TTargetItem, bool> handleCanExecuteCommandChanged,
            Func<TTargetItem, TTargetValue> getValue,
            Func<string> propertyName)
            : base(itemReference, propertyName)
        {
            _subscribe = subscribe ?? throw new ArgumentNullException(nameof(subscribe));
            _unsubscribe = unsubscribe ?? throw new ArgumentNullException(nameof(unsubscribe));
            _handleCanExecuteCommandChanged = handleCanExecuteCommandChanged ?? throw new ArgumentNullException(nameof(handleCanExecuteCommandChanged));
            _getValue = getValue ?? throw new ArgumentNullException(nameof(getValue));
            _handler = (sender, args) =>
            {
                if (TryGetItem(out var item))
                {
                    RaiseValueChanged(_getValue(item));
                }
            };
        }

        protected override BindingMode BindingMode => BindingMode.OneWayToSource;

        protected override void SubscribeToEvents(TTargetItem item) => _subscribe(item, _handler);

        protected override void UnsubscribeFromEvents(TTargetItem item) => _unsubscribe(item, _handler);

        public void HandleCanExecuteCommandChanged(TTargetItem item, bool canExecute) => _handleCanExecuteCommandChanged(item, canExecute);
    }

    /// <summary>Target to source, for a typed change event: <c>getValue</c> reads the value from the event's arguments.</summary>
    public class TargetItemOneWayToSourceCustomBinding<TTargetItem, TTargetValue, TEventArgs> : TargetItemBinding<TTargetItem, TTargetValue>, ITargetItemCommandListener<TTargetItem>
        where TTargetItem : class
    {
        private readonly Action<TTargetItem, EventHandler<TEventArgs>> _subscribe;
        private readonly Action<TTargetItem, EventHandler<TEventArgs>> _unsubscribe;
        private readonly Action<TTargetItem, bool> _handleCanExecuteCommandChanged;
        private readonly Func<TTargetItem, TEventArgs, TTargetValue> _getValue;
        private readonly EventHandler<TEventArgs> _handler;

        public TargetItemOneWayToSourceCustomBinding(
            IItemReference<TTargetItem> itemReference,
            Action<TTargetItem, EventHandler<TEventArgs>> subscribe,
            Action<TTargetItem, EventHandler<TEventArgs>> unsubscribe,
            Action<TTargetItem, bool> handleCanExecuteCommandChanged,
            Func<TTargetItem, TEventArgs, TTargetValue> getValue,
            Func<string> propertyName)
            : base(itemReference, propertyName)
        {
            _subscribe = subscribe ?? throw new ArgumentNullException(nameof(subscribe));
            _unsubscribe = unsubscribe ?? throw new ArgumentNullException(nameof(unsubscribe));
            _handleCanExecuteCommandChanged = handleCanExecuteCommandChanged ?? throw new ArgumentNullException(nameof(handleCanExecuteCommandChanged));
            _getValue = getValue ?? throw new ArgumentNullException(nameof(getValue));
            _handler = (sender, args) =>
            {
                if (TryGetItem(out var item))
                {
                    RaiseValueChanged(_getValue(item, args));
                }
            };
        }

        protected override BindingMode BindingMode => BindingMode.OneWayToSource;

        protected override void SubscribeToEvents(TTargetItem item) => _subscribe(item, _handler);

        protected override void UnsubscribeFromEvents(TTargetItem item) => _unsubscribe(item, _handler);

        public void HandleCanExecuteCommandChanged(TTargetItem item, bool canExecute) => _handleCanExecuteCommandChanged(item, canExecute);
    }

    /// <summary>Both ways: source values go to <c>setAction</c>; the subscribed event hands <c>getAction</c>'s value back.</summary>
    public class TargetItemTwoWayCustomBinding<TTargetItem, TTargetValue, TEventArgs> : TargetItemBinding<TTargetItem, TTargetValue>, ITargetItemCommandListener<TTargetItem>
        where TTargetItem : class
    {
        private readonly Action<TTargetItem, EventHandler<TEventArgs>> _subscribe;
        private readonly Action<TTargetItem, EventHandler<TEventArgs>> _unsubscribe;
        private readonly Action<TTargetItem, bool> _canExecuteAction;
        private readonly Func<TTargetItem, TEventArgs, TTargetValue> _getAction;
        private readonly Action<TTargetItem, TTargetValue> _setAction;
        private readonly EventHandler<TEventArgs> _handler;

        public TargetItemTwoWayCustomBinding(
            IItemReference<TTargetItem> itemReference,
            Action<TTargetItem, EventHandler<TEventArgs>> subscribeChangedAction,
            Action<TTargetItem, EventHandler<TEventArgs>> unsubscribeChangedAction,
            Action<TTargetItem, bool> canExecuteAction,
            Func<TTargetItem, TEventArgs, TTargetValue> getAction,
            Action<TTargetItem, TTargetValue> setAction,
            Func<string> propertyName)
            : base(itemReference, propertyName)
        {
            _subscribe = subscribeChangedAction ?? throw new ArgumentNullException(nameof(subscribeChangedAction));
            _unsubscribe = unsubscribeChangedAction ?? throw new ArgumentNullException(nameof(unsubscribeChangedAction));
            _canExecuteAction = canExecuteAction ?? throw new ArgumentNullException(nameof(canExecuteAction));
            _getAction = getAction ?? throw new ArgumentNullException(nameof(getAction));
            _setAction = setAction ?? throw new ArgumentNullException(nameof(setAction));
            _handler = (sender, args) =>
            {
                if (TryGetItem(out var item))
                {
                    RaiseValueChanged(_getAction(item, args));
                }
            };
        }

        protected override BindingMode BindingMode => BindingMode.TwoWay;

        protected override void SubscribeToEvents(TTargetItem item) => _subscribe(item, _handler);

        protected override void UnsubscribeFromEvents(TTargetItem item) => _unsubscribe(item, _handler);

        protected override bool TrySetValue(TTargetItem item, TTargetValue value)
        {
            _setAction(item, value);
            return true;
        }

        public void HandleCanExecuteCommandChanged(TTargetItem item, bool canExecute) => _canExecuteAction(item, canExecute);
    }

    /// <summary>Both ways, for a plain <see cref="EventHandler"/> change event.</summary>
    public class TargetItemTwoWayCustomBinding<TTargetItem, TTargetValue> : TargetItemBinding<TTargetItem, TTargetValue>, ITargetItemCommandListener<TTargetItem>
        where TTargetItem : class
    {
        private readonly Action<TTargetItem, EventHandler> _subscribe;
        private readonly Action<TTargetItem, EventHandler> _unsubscribe;
        private readonly Action<TTargetItem, bool> _canExecuteAction;
        private readonly Func<TTargetItem, TTargetValue> _getValue;
        private readonly Action<TTargetItem, TTargetValue> _setValue;
        private readonly EventHandler _handler;

        public TargetItemTwoWayCustomBinding(
            IItemReference<TTargetItem> itemReference,
            Action<TTargetItem, EventHandler> subscribeChangedAction,
            Action<TTargetItem, EventHandler> unsubscribeChangedAction,
            Action<TTargetItem, bool> canExecuteAction,
            Func<TTargetItem, TTargetValue> getAction,
            Action<TTargetItem, TTargetValue> setAction,
            Func<string> propertyName)
            : base(itemReference, propertyName)
        {
            _subscribe = subscribeChangedAction ?? throw new ArgumentNullException(nameof(subscribeChangedAction));
            _unsubscribe = unsubscribeChangedAction ?? throw new ArgumentNullException(nameof(unsubscribeChangedAction));
            _canExecuteAction = canExecuteAction ?? throw new ArgumentNullException(nameof(canExecuteAction));
            _getValue = getAction ?? throw new ArgumentNullException(nameof(getAction));
            _setValue = setAction ?? throw new ArgumentNullException(nameof(setAction));
            _handler = (sender, args) =>
            {
                if (TryGetItem(out var item))
                {
                    RaiseValueChanged(_getValue(item));
                }
            };
        }

        protected override BindingMode BindingMode => BindingMode.TwoWay;

        protected override void SubscribeToEvents(TTargetItem item) => _subscribe(item, _handler);

        protected override void UnsubscribeFromEvents(TTargetItem item) => _unsubscribe(item, _handler);

        protected override bool TrySetValue(TTargetItem item, TTargetValue value)
        {
            _setValue(item, value);
            return true;
        }

        public void HandleCanExecuteCommandChanged(TTargetItem item, bool canExecute) => _canExecuteAction(item, canExecute);
    }
}

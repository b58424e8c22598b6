/*
 * Turns a switch's checked changes into a value that flows from the view back to the source. The
 * CheckedChange extension creates a SwitchValueChangedBinding with a no-op can-execute handler.
 * The binding runs in OneWayToSource mode and subscribes weakly to the switch's CheckedChange
 * event when asked to. On each event it reads Checked and raises it as the new value, and
 * unsubscribing disposes the stored subscription.
 */
using Android.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using FlexiMvvm.Bindings.Custom.Core;
using FlexiMvvm.Views;
using System;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class SwitchBindingsExtension
    {
        public static TargetItemBinding<Switch, object> CheckedChange(this IItemReference<Switch> viewReference)
        {
            if (viewReference is null)
            {
                throw new ArgumentNullException(nameof(viewReference));
            }
            // The empty handler means that command can-execute changes leave the switch untouched.
            return new SwitchValueChangedBinding(viewReference, (view, canExecuteCommand) => { });
        }
    }

    public class SwitchValueChangedBinding : TargetItemBinding<Switch, object>, ITargetItemCommandListener<Switch>
    {
        private readonly Action<Switch, bool> _handleCanExecuteCommandChanged;

        private IDisposable? _switchValueChangedSubscription;

        /// <summary>
        /// Values travel only from the switch to the source, so this binding defines no setter.
        /// </summary>
        protected override BindingMode BindingMode { get; } = BindingMode.OneWayToSource;

        public SwitchValueChangedBinding(IItemReference<Switch> itemReference, Action<Switch, bool> handleCanExecuteCommandChanged) : base(itemReference, () =>  "CheckedChange")
        {
            _handleCanExecuteCommandChanged = handleCanExecuteCommandChanged ?? throw new ArgumentNullException(nameof(handleCanExecuteCommandChanged));
        }

        protected override void SubscribeToEvents(Switch item)
        {
            base.SubscribeToEvents(item);
            _switchValueChangedSubscription = item.CheckedChangeWeakSubscribe(SwitchValueChanged);
        }

        protected override void UnsubscribeFromEvents(Switch item)
        {
            base.UnsubscribeFromEvents(item);
            _switchValueChangedSubscription?.Dispose();
        }

        protected override bool TryGetValue(Switch item, out object value)
        {
            value = item.Checked;
            return item != null;
        }

        public void HandleCanExecuteCommandChanged(Switch item, bool canExecute)
        {
            _handleCanExecuteCommandChanged.Invoke(item, canExecute);
        }

        /// <summary>
        /// Re-resolves the switch through TryGetItem instead of using sender, and raises nothing if
        /// the item can no longer be resolved.
        /// </summary>
        private void SwitchValueChanged(object? sender, Switch.CheckedChangeEventArgs e)
        {
            if (TryGetItem(out var item) && TryGetValue(item, out var value))
            {
                RaiseValueChanged(value);
            }
        }
    }
}

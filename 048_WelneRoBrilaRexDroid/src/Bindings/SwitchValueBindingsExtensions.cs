/*
 * Turns a Switch's checked-state changes into a source-only binding, so the bound view-model side
 * receives the new checked value each time the switch toggles. CheckedChange builds a
 * SwitchValueChangedBinding whose can-execute handler does nothing. When attached, the binding
 * subscribes to CheckedChange through a weak subscription. On each change it reads Checked as the
 * value and raises it through RaiseValueChanged.
 */
using System;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using FlexiMvvm.Bindings.Custom.Core;
using FlexiMvvm.Views;

namespace WelneRo.BrilaRex.Droid.Bindings
{
    public static class SwitchBindingsExtension
    {
        /// <summary>
        /// Returns <see cref="Switch.Checked" /> value change handler definition that allows to handle a switch value
        /// change event.
        /// </summary>
        /// <param name="viewReference">The reference to the view on which a command is based.</param>
        /// <returns><see cref="Switch.Checked" /> value change handler definition.</returns>
        public static TargetItemBinding<Switch, object> CheckedChange(
            this IItemReference<Switch> viewReference)
        {
            if (viewReference is null)
            {
                throw new ArgumentNullException(nameof(viewReference));
            }

            // The empty lambda means changes in a command's can-execute state leave the switch
            // untouched.
            return new SwitchValueChangedBinding(viewReference, (view, canExecuteCommand) => {});
        }
    }

    public class SwitchValueChangedBinding : TargetItemBinding<Switch, object>
        , ITargetItemCommandListener<Switch>
    {
        private readonly Action<Switch, bool> _handleCanExecuteCommandChanged;
        /// <summary>
        /// This is assigned only in SubscribeToEvents and disposed in UnsubscribeFromEvents, so an
        /// unsubscribe relies on a prior subscribe having run.
        /// </summary>
        private IDisposable _switchValueChangedSubscription = null!;

        public SwitchValueChangedBinding(
            IItemReference<Switch> itemReference,
            Action<Switch, bool> handleCanExecuteCommandChanged)
            : base(itemReference, () => nameof(Switch.CheckedChange))

        {
            _handleCanExecuteCommandChanged = handleCanExecuteCommandChanged
                                              ?? throw new ArgumentNullException(nameof(handleCanExecuteCommandChanged));
        }

        /// <summary>
        /// OneWayToSource means values flow only from the switch to the bound source, never back to
        /// the switch.
        /// </summary>
        protected override BindingMode BindingMode { get; } = BindingMode.OneWayToSource;

        protected override void SubscribeToEvents(Switch item)
        {
            base.SubscribeToEvents(item);

            _switchValueChangedSubscription = item.CheckedChangeWeakSubscribe(SwitchValueChanged);
        }

        protected override void UnsubscribeFromEvents(Switch item)
        {
            base.UnsubscribeFromEvents(item);

            _switchValueChangedSubscription.Dispose();
        }

        protected override bool TryGetValue(Switch item, out object value)
        {
            // Checked is boxed as object; a null item yields a null value and a false return.
            value = item?.Checked;
            return item is not null;
        }

        public void HandleCanExecuteCommandChanged(Switch item, bool canExecute)
        {
            _handleCanExecuteCommandChanged(item, canExecute);
        }

        private void SwitchValueChanged(object sender, Android.Widget.CompoundButton.CheckedChangeEventArgs e)
        {
            // Re-resolves the item through the reference instead of using the event sender, and
            // skips raising a value when the reference no longer yields an item.
            if (TryGetItem(out var item) && TryGetValue(item, out var value))
            {
                RaiseValueChanged(value);
            }
        }
    }
}

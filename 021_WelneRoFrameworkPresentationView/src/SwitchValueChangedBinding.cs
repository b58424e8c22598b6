using System;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom.Core;
using FlexiMvvm.Views;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>A switch value changed binding.</summary>
    public class SwitchValueChangedBinding : TargetItemBinding<Switch, object>, ITargetItemCommandListener<Switch>
    {
        /// <summary>The handle can execute command changed.</summary>
        private readonly Action<Switch, bool> _handleCanExecuteCommandChanged;
        /// <summary>The switch value changed subscription.</summary>
        private IDisposable _switchValueChangedSubscription;

        /// <summary>Gets the binding mode.</summary>
        ///
        /// <value>The binding mode.</value>
        protected override BindingMode BindingMode { get; } = BindingMode.OneWayToSource;

        /// <summary>Initializes a new instance of the SwitchValueChangedBinding class.</summary>
        ///
        /// <exception cref="ArgumentNullException">Thrown when one or more required arguments are null.</exception>
        ///
        /// <param name="itemReference">                  The item reference.</param>
        /// <param name="handleCanExecuteCommandChanged"> The handle can execute command changed.</param>
        public SwitchValueChangedBinding(
          IItemReference<Switch> itemReference,
          Action<Switch, bool> handleCanExecuteCommandChanged)
          : base(itemReference, () => "CheckedChange")
        {
            // The handler is required. Pass an empty lambda to ignore can-execute changes.
            _handleCanExecuteCommandChanged = handleCanExecuteCommandChanged ?? throw new ArgumentNullException(nameof(handleCanExecuteCommandChanged));
        }

        /// <summary>Subscribe to events.</summary>
        ///
        /// <param name="item"> The item.</param>
        protected override void SubscribeToEvents(Switch item)
        {
            base.SubscribeToEvents(item);
            // The weak subscription keeps the switch from holding this binding alive. The returned
            // token is the only way to remove it.
            _switchValueChangedSubscription = item.CheckedChangeWeakSubscribe(SwitchValueChanged);
        }

        /// <summary>Unsubscribe from events.</summary>
        ///
        /// <param name="item"> The item.</param>
        protected override void UnsubscribeFromEvents(Switch item)
        {
            base.UnsubscribeFromEvents(item);
            // Disposes the token from SubscribeToEvents, so this must only run after a matching
            // subscribe.
            _switchValueChangedSubscription.Dispose();
        }

        /// <summary>Attempts to get a value from the given options.</summary>
        ///
        /// <param name="item">  The item.</param>
        /// <param name="value"> [out] The value.</param>
        ///
        /// <returns>True if it succeeds, false if it fails.</returns>
        protected override bool TryGetValue(Switch item, out object value)
        {
            // The value is the boxed Checked flag. A null switch yields a null value and false.
            value = item?.Checked;
            return item != null;
        }

        /// <summary>Handles the can execute command changed.</summary>
        ///
        /// <param name="item">        The item.</param>
        /// <param name="canExecute">  True to can execute.</param>
        public void HandleCanExecuteCommandChanged(Switch item, bool canExecute)
        {
            _handleCanExecuteCommandChanged(item, canExecute);
        }

        /// <summary>Switch value changed.</summary>
        ///
        /// <param name="sender"> Source of the event.</param>
        /// <param name="e">      Event information.</param>
        private void SwitchValueChanged(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // Pushes only while the referenced switch can still be reached. It reads Checked
            // through TryGetValue rather than the event args, so both paths give the same value.
            if (TryGetItem(out Switch item) && TryGetValue(item, out object newValue))
                RaiseValueChanged(newValue);
        }
    }
}

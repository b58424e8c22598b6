/*
 * Extension methods that let FlexiMvvm binding sets target properties of a date picker view holder
 * used as a list item. ValueAndValueChangedBinding is the only two-way binding: it hooks the
 * holder's ValueChanged event so the binding can read Value back to the view model, and it writes
 * Value when the view model changes. Every other method here is one-way and only pushes a view
 * model value into a setter. Each binding is identified by the name string returned from its last
 * lambda.
 */
using System;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.Framework.Views.DatePicker;
using System.Linq.Expressions;

namespace WelneRo.Framework.Presentation.Views
{
    public static class FrameworkDatePickerTextInputLayoutViewHolderBindingExtensions
    {
        public static TargetItemBinding<FrameworkDatePickerTextInputLayoutViewHolder, DateTime> ValueAndValueChangedBinding(this IItemReference<FrameworkDatePickerTextInputLayoutViewHolder> viewReference)
        {
            // The subscribe and unsubscribe lambdas must use the same event so the binding can
            // detach the handler it attached. The can-execute callback is empty, so command
            // availability never changes the view.
            return new TargetItemTwoWayCustomBinding<FrameworkDatePickerTextInputLayoutViewHolder, DateTime>(
                viewReference,
                (view, handler) => view.ValueChanged += handler,
                (view, handler) => view.ValueChanged -= handler,
                (view, canExecuteCommand) => { },
                view => view.Value,
                (view, value) => view.Value = value,
                () => "ValueAndValueChanged");
        }

        /// <summary>
        /// Writes InitialValue only; edits in the picker are not read back through this binding.
        /// </summary>
        public static TargetItemBinding<FrameworkDatePickerTextInputLayoutViewHolder, DateTime> InitialValueBinding(this IItemReference<FrameworkDatePickerTextInputLayoutViewHolder> datePickerCustomTextFieldViewReference)
        {
            return new TargetItemOneWayCustomBinding<FrameworkDatePickerTextInputLayoutViewHolder, DateTime>(
                datePickerCustomTextFieldViewReference,
                (datePickerCustomTextFieldView, value) => datePickerCustomTextFieldView.InitialValue = value,
                () => "InitialValue");
        }

        /// <summary>
        /// Sets the upper limit of the picker; nothing is read back from the view.
        /// </summary>
        public static TargetItemBinding<FrameworkDatePickerTextInputLayoutViewHolder, DateTime> MaxValueBinding(this IItemReference<FrameworkDatePickerTextInputLayoutViewHolder> datePickerCustomTextFieldViewReference)
        {
            return new TargetItemOneWayCustomBinding<FrameworkDatePickerTextInputLayoutViewHolder, DateTime>(
                datePickerCustomTextFieldViewReference,
                (datePickerCustomTextFieldView, value) => datePickerCustomTextFieldView.MaxValue = value,
                () => "MaxValue");
        }

        /// <summary>
        /// Pushes a string key into the holder; the binding never reads it back.
        /// </summary>
        public static TargetItemBinding<FrameworkDatePickerTextInputLayoutViewHolder, string> KeyBinding(this IItemReference<FrameworkDatePickerTextInputLayoutViewHolder> viewReference)
        {
            return new TargetItemOneWayCustomBinding<FrameworkDatePickerTextInputLayoutViewHolder, string>(
                viewReference,
                (view, key) => view.Key = key,
                () => "Key");
        }

        /// <summary>
        /// One-way flag write. Turning it off later relies on the holder's IsSecure setter to undo
        /// any masking.
        /// </summary>
        public static TargetItemBinding<FrameworkDatePickerTextInputLayoutViewHolder, bool> IsSecureBinding(this IItemReference<FrameworkDatePickerTextInputLayoutViewHolder> viewReference)
        {
            return new TargetItemOneWayCustomBinding<FrameworkDatePickerTextInputLayoutViewHolder, bool>(
                viewReference,
                (datePickerCustomTextFieldView, value) => datePickerCustomTextFieldView.IsSecure = value,
                () => "IsSecure");
        }

        /// <summary>
        /// Sets which DatePickerMode the picker uses, from the view model value.
        /// </summary>
        public static TargetItemBinding<FrameworkDatePickerTextInputLayoutViewHolder, DatePickerMode> PickerModeBinding(this IItemReference<FrameworkDatePickerTextInputLayoutViewHolder> datePickerCustomTextFieldViewReference)
        {
            return new TargetItemOneWayCustomBinding<FrameworkDatePickerTextInputLayoutViewHolder, DatePickerMode>(
                datePickerCustomTextFieldViewReference,
                (datePickerCustomTextFieldView, value) => datePickerCustomTextFieldView.PickerMode = value,
                () => "PickerMode");
        }
    }
}

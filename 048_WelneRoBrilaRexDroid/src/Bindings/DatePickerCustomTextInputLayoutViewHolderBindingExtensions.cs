using System;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.BrilaRex.Droid.Views.Shared.CustomTextField;

namespace WelneRo.BrilaRex.Droid.Bindings
{
    /// <summary>
    /// Contains extensions for <see cref="DatePickerCustomTextInputLayoutViewHolder" /> binding definition.
    /// </summary>
    public static class DatePickerCustomTextInputLayoutViewHolderBindingExtensions
    {
        /// <summary>
        /// Returns <see cref="DatePickerCustomTextInputLayoutViewHolder.Value" /> binding definition that allows
        /// to automatically set an item from a <see cref="TargetItemBinding{TItem, TValue}.Item" /> property value and
        /// update a <see cref="TargetItemBinding{TItem, TValue}.Item" /> property value when the <see cref="DatePickerCustomTextInputLayoutViewHolder" />
        /// object requests updating.
        /// </summary>
        /// <param name="viewReference">The view reference from which to get a <see cref="DatePickerCustomTextInputLayoutViewHolder" /> instance.</param>
        /// <returns>A <see cref="DatePickerCustomTextInputLayoutViewHolder.Value" /> binding definition.</returns>
        public static TargetItemBinding<DatePickerCustomTextInputLayoutViewHolder, DateTime> ValueAndValueChangedBinding(
            this IItemReference<DatePickerCustomTextInputLayoutViewHolder> viewReference)
        {
            // Two-way binding. setValue pushes the source DateTime into the view. Each
            // ValueChanged the view raises makes the binding read view.Value back into the source.
            // The value is a non-nullable DateTime, so an empty field cannot be expressed through
            // this binding. The can-execute handler is a no-op, so command availability never
            // alters the view. The binding name is built as "Value" + "AndValueChanged", giving
            // "ValueAndValueChanged".
            return new TargetItemTwoWayCustomBinding<DatePickerCustomTextInputLayoutViewHolder, DateTime>(
                itemReference: viewReference,
                subscribeChangedAction:
                    (view, handler) => view.ValueChanged += handler,
                unsubscribeChangedAction:
                    (view, handler) => view.ValueChanged -= handler,
                canExecuteAction:
                    (view, canExecuteCommand) => { },
                setAction:
                    (view, value) => view.Value = value,
                getAction:
                    view => view.Value,
                propertyName:
                    () => nameof(DatePickerCustomTextInputLayoutViewHolder.Value) + "AndValueChanged"
            );
        }

        /// <summary>
        /// Returns <see cref="DatePickerCustomTextInputLayoutViewHolder.InitialValue" /> binding definition
        /// that allows to automatically set an item from a
        /// <see cref="TargetItemBinding{TItem, TValue}.Item" /> property value.
        /// </summary>
        /// <param name="viewReference">The view reference from which to get a <see cref="DatePickerCustomTextInputLayoutViewHolder" /> instance.</param>
        /// <returns>A <see cref="DatePickerCustomTextInputLayoutViewHolder.InitialValue" /> binding definition.</returns>
        public static TargetItemBinding<DatePickerCustomTextInputLayoutViewHolder, DateTime> InitialValueBinding(
            this IItemReference<DatePickerCustomTextInputLayoutViewHolder> viewReference)
        {
            // One-way only: the source sets InitialValue on the view. Nothing the user picks is
            // written back through this binding. The name is the property name.
            return new TargetItemOneWayCustomBinding<DatePickerCustomTextInputLayoutViewHolder, DateTime>(
                itemReference: viewReference,
                setAction:
                (datePickerCustomTextFieldView, value) => datePickerCustomTextFieldView.InitialValue = value,
                propertyName:
                () => nameof(DatePickerCustomTextInputLayoutViewHolder.InitialValue));
        }

        /// <summary>
        /// Returns <see cref="DatePickerCustomTextInputLayoutViewHolder.MaxValue" /> binding definition
        /// that allows to automatically set an item from a
        /// <see cref="TargetItemBinding{TItem, TValue}.Item" /> property value.
        /// </summary>
        /// <param name="viewReference">The view reference from which to get a <see cref="DatePickerCustomTextInputLayoutViewHolder" /> instance.</param>
        /// <returns>A <see cref="DatePickerCustomTextInputLayoutViewHolder.MaxValue" /> binding definition.</returns>
        public static TargetItemBinding<DatePickerCustomTextInputLayoutViewHolder, DateTime> MaxValueBinding(
            this IItemReference<DatePickerCustomTextInputLayoutViewHolder> viewReference)
        {
            // One-way: assigns the upper date limit from the source on every change. Whether an
            // existing Value above the limit is adjusted is decided by the view holder, not here.
            return new TargetItemOneWayCustomBinding<DatePickerCustomTextInputLayoutViewHolder, DateTime>(
                itemReference: viewReference,
                setAction:
                (datePickerCustomTextFieldView, value) => datePickerCustomTextFieldView.MaxValue = value,
                propertyName:
                () => nameof(DatePickerCustomTextInputLayoutViewHolder.MaxValue));
        }

        /// <summary>
        /// Returns <see cref="DatePickerCustomTextInputLayoutViewHolder.IsSecure" /> binding definition
        /// that allows to automatically set the secure of a <see cref="DatePickerCustomTextInputLayoutViewHolder" />
        /// from the <see cref="TargetItemBinding{TItem,TValue}.Item" /> property value.
        /// </summary>
        /// <param name="viewReference">The reference to the view on which a binding is based.</param>
        /// <returns>A <see cref="DatePickerCustomTextInputLayoutViewHolder.IsSecure" /> binding definition.</returns>
        public static TargetItemBinding<DatePickerCustomTextInputLayoutViewHolder, bool> IsSecureBinding(
            this IItemReference<DatePickerCustomTextInputLayoutViewHolder> viewReference)
        {
            // One-way: the source bool is assigned to IsSecure on each change and is never read
            // back from the view.
            return new TargetItemOneWayCustomBinding<DatePickerCustomTextInputLayoutViewHolder, bool>(
                itemReference: viewReference,
                setAction: (datePickerCustomTextFieldView, value)
                    => datePickerCustomTextFieldView.IsSecure = value,
                propertyName: ()
                    => nameof(DatePickerCustomTextInputLayoutViewHolder.IsSecure));
        }

        /// <summary>
        /// Returns <see cref="DatePickerCustomTextInputLayoutViewHolder.PickerMode" /> binding definition
        /// that allows to automatically set the picker mode of a <see cref="DatePickerCustomTextInputLayoutViewHolder" />
        /// from the <see cref="TargetItemBinding{TItem,TValue}.Item" /> property value.
        /// </summary>
        /// <param name="viewReference">The reference to the view on which a binding is based.</param>
        /// <returns>A <see cref="DatePickerCustomTextInputLayoutViewHolder.PickerMode" /> binding definition.</returns>
        public static TargetItemBinding<DatePickerCustomTextInputLayoutViewHolder, WelneRo.Framework.Views.DatePicker.DatePickerMode> PickerModeBinding(
            this IItemReference<DatePickerCustomTextInputLayoutViewHolder> viewReference)
        {
            // One-way: the DatePickerMode from the framework date picker namespace is assigned as
            // is. The binding name comes from nameof, so renaming PickerMode also renames the
            // binding.
            return new TargetItemOneWayCustomBinding<DatePickerCustomTextInputLayoutViewHolder, WelneRo.Framework.Views.DatePicker.DatePickerMode>(
                itemReference: viewReference,
                setAction: (datePickerCustomTextFieldView, value)
                    => datePickerCustomTextFieldView.PickerMode = value,
                propertyName: ()
                    => nameof(DatePickerCustomTextInputLayoutViewHolder.PickerMode));
        }
    }
}

/*
 * Extension methods that build FlexiMvvm bindings for a date picker field view holder, each taking
 * an item reference to the holder and returning a binding object. One method returns a two-way
 * binding that reads and writes the holder's Value and listens to its ValueChanged event. The
 * others return one-way bindings that only push a source value into one property: the initial
 * value, the maximum date, the secure flag or the picker mode.
 */
using System;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.Framework.Views.DatePicker;
using WelneRo.Mitenex.Droid.Views.Shared.Fields;
using JetBrains.Annotations;

namespace WelneRo.Mitenex.Droid.Bindings
{
    public static class CustomDatePickerFieldViewHolderBindingExtensions
    {
        /// <summary>
        /// Two-way binding on Value: the first two lambdas attach and detach the binding's handler
        /// on ValueChanged so user edits flow back to the source, the getter reads Value and the
        /// setter writes the bound DateTime in. The can-execute lambda is empty, so command state
        /// has no effect on the picker.
        /// </summary>
        [NotNull]
        [Pure]
        public static TargetItemBinding<CustomDatePickerFieldViewHolder, DateTime> ValueAndValueChangedBinding(
            [NotNull] this IItemReference<CustomDatePickerFieldViewHolder> viewReference)
        {
            return new TargetItemTwoWayCustomBinding<CustomDatePickerFieldViewHolder, DateTime>(
                viewReference,
                (view, handler) =>
                {
                    view.ValueChanged += handler;
                },
                (view, handler) =>
                {
                    // Removes the same handler that was added on subscribe, so the holder keeps no
                    // reference to the binding after it detaches.
                    view.ValueChanged -= handler;
                },
                (view, canExecuteCommand) =>
                {
                },
                view => view.Value,
                (view, value) => view.Value = value,
                () => "ValueAndValueChanged");
        }

        /// <summary>
        /// One-way: each new DateTime from the source is assigned to InitialValue and nothing flows
        /// back; the name comes from nameof, so it follows a rename of the property.
        /// </summary>
        [NotNull]
        [Pure]
        public static TargetItemBinding<CustomDatePickerFieldViewHolder, DateTime> InitialPresentValueBinding(
            [NotNull] this IItemReference<CustomDatePickerFieldViewHolder> datePickerCustomTextFieldViewReference)
        {
            return new TargetItemOneWayCustomBinding<CustomDatePickerFieldViewHolder, DateTime>(
                datePickerCustomTextFieldViewReference,
                (datePickerCustomTextFieldView, value) => datePickerCustomTextFieldView.InitialValue = value,
                () => nameof(CustomDatePickerFieldViewHolder.InitialValue));
        }

        /// <summary>
        /// Same one-way shape as InitialPresentValueBinding, writing the upper date bound into
        /// MaxValue.
        /// </summary>
        [NotNull]
        [Pure]
        public static TargetItemBinding<CustomDatePickerFieldViewHolder, DateTime> MaxValueBinding(
            [NotNull] this IItemReference<CustomDatePickerFieldViewHolder> datePickerCustomTextFieldViewReference)
        {
            return new TargetItemOneWayCustomBinding<CustomDatePickerFieldViewHolder, DateTime>(
                datePickerCustomTextFieldViewReference,
                (datePickerCustomTextFieldView, value) => datePickerCustomTextFieldView.MaxValue = value,
                () => nameof(CustomDatePickerFieldViewHolder.MaxValue));
        }

        /// <summary>
        /// One-way bool binding that sets IsSecure on the holder whenever the source changes.
        /// </summary>
        [NotNull]
        [Pure]
        public static TargetItemBinding<CustomDatePickerFieldViewHolder, bool> IsSecureBinding(
            [NotNull] this IItemReference<CustomDatePickerFieldViewHolder> viewReference)
        {
            return new TargetItemOneWayCustomBinding<CustomDatePickerFieldViewHolder, bool>(
                viewReference,
                (datePickerCustomTextFieldView, value) => datePickerCustomTextFieldView.IsSecure = value,
                () => nameof(CustomDatePickerFieldViewHolder.IsSecure));
        }

        /// <summary>
        /// Pushes each bound DatePickerMode value into PickerMode.
        /// </summary>
        [NotNull]
        [Pure]
        public static TargetItemBinding<CustomDatePickerFieldViewHolder, DatePickerMode> PickerModeBinding(
            [NotNull] this IItemReference<CustomDatePickerFieldViewHolder> datePickerCustomTextFieldViewReference)
        {
            return new TargetItemOneWayCustomBinding<CustomDatePickerFieldViewHolder, DatePickerMode>(
                datePickerCustomTextFieldViewReference,
                (datePickerCustomTextFieldView, value) => datePickerCustomTextFieldView.PickerMode = value,
                () => nameof(CustomDatePickerFieldViewHolder.PickerMode));
        }
    }
}

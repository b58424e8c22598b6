// Stand-in for FlexiMvvm's Android part (FlexiMvvm.Bindings): the ready-made target bindings of Android
// views (text, visibility, click, enabled, checked, image, hint, ...), written from the project's calls.
using System;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager.Widget;
using FlexiMvvm.Bindings.Custom;
using FlexiMvvm.Views;

namespace FlexiMvvm.Bindings
{
    public static class ViewBindings
    {
        /// <summary>Runs the source command on each tap; with <paramref name="trackCanExecuteCommandChanged"/> the view is enabled while the command can execute.</summary>
        public static TargetItemBinding<View, object> ClickBinding(this IItemReference<View> viewReference, bool trackCanExecuteCommandChanged = false)
            => new TargetItemOneWayToSourceCustomBinding<View, object>(
                viewReference,
                (view, handler) => view.Click += handler,
                (view, handler) => view.Click -= handler,
                (view, canExecuteCommand) =>
                {
                    if (trackCanExecuteCommandChanged)
                    {
                        view.Enabled = canExecuteCommand;
                    }
                },
                view => null,
                () => "Click");

        /// <summary>Runs the source command on each focus change (its parameter is the binding's command parameter).</summary>
        public static TargetItemBinding<View, bool> FocusChangeBinding(this IItemReference<View> viewReference)
            => new FocusChangeTargetBinding(viewReference);

        public static TargetItemBinding<View, ViewStates> VisibilityBinding(this IItemReference<View> viewReference)
            => new TargetItemOneWayCustomBinding<View, ViewStates>(viewReference, (view, value) => view.Visibility = value, () => "Visibility");

        public static TargetItemBinding<View, int> SetBackgroundResourceBinding(this IItemReference<View> viewReference)
            => new TargetItemOneWayCustomBinding<View, int>(viewReference, (view, value) => view.SetBackgroundResource(value), () => "SetBackgroundResource");

        public static TargetItemBinding<View, bool> EnabledBinding(this IItemReference<View> viewReference)
            => new TargetItemOneWayCustomBinding<View, bool>(viewReference, (view, value) => view.Enabled = value, () => "Enabled");

        public static TargetItemBinding<View, bool> SelectedBinding(this IItemReference<View> viewReference)
            => new TargetItemOneWayCustomBinding<View, bool>(viewReference, (view, value) => view.Selected = value, () => "Selected");

        /// <summary>Drawable ids in left, top, right, bottom order; missing ones are 0 (none).</summary>
        public static TargetItemBinding<TextView, int[]> SetCompoundDrawablesWithIntrinsicBoundsBinding(this IItemReference<TextView> viewReference)
            => new TargetItemOneWayCustomBinding<TextView, int[]>(
                viewReference,
                (view, value) =>
                {
                    int At(int index) => value != null && index < value.Length ? value[index] : 0;
                    view.SetCompoundDrawablesWithIntrinsicBounds(At(0), At(1), At(2), At(3));
                },
                () => "SetCompoundDrawablesWithIntrinsicBounds");

        public static TargetItemBinding<TextView, string> TextBinding(this IItemReference<TextView> viewReference)
            => new TargetItemOneWayCustomBinding<TextView, string>(viewReference, (view, value) => view.Text = value, () => "Text");

        public static TargetItemBinding<TextView, Java.Lang.ICharSequence> TextFormattedBinding(this IItemReference<TextView> viewReference)
            => new TargetItemOneWayCustomBinding<TextView, Java.Lang.ICharSequence>(viewReference, (view, value) => view.TextFormatted = value, () => "TextFormatted");

        public static TargetItemBinding<TextView, string> HintBinding(this IItemReference<TextView> viewReference)
            => new TargetItemOneWayCustomBinding<TextView, string>(viewReference, (view, value) => view.Hint = value, () => "Hint");

        public static TargetItemBinding<TextView, InputTypes> InputTypeBinding(this IItemReference<TextView> viewReference)
            => new TargetItemOneWayCustomBinding<TextView, InputTypes>(viewReference, (view, value) => view.InputType = value, () => "InputType");

        public static TargetItemBinding<TextView, ITransformationMethod> TransformationMethodBinding(this IItemReference<TextView> viewReference)
            => new TargetItemOneWayCustomBinding<TextView, ITransformationMethod>(viewReference, (view, value) => view.TransformationMethod = value, () => "TransformationMethod");

        /// <summary>Typed text goes to the source after each change (view to view model only).</summary>
        public static TargetItemBinding<TextView, string> AfterTextChangedBinding(this IItemReference<TextView> viewReference)
            => new TargetItemOneWayToSourceCustomBinding<TextView, string, AfterTextChangedEventArgs>(
                viewReference,
                (view, handler) => view.AfterTextChanged += handler,
                (view, handler) => view.AfterTextChanged -= handler,
                (view, canExecuteCommand) => { },
                (view, args) => view.Text,
                () => "AfterTextChanged");

        /// <summary>The text both ways: source values are shown, typed text goes back to the source; with <paramref name="trackCanExecuteCommandChanged"/> the view is enabled while the source command can execute.</summary>
        public static TargetItemBinding<TextView, string> TextAndTextChangedBinding(this IItemReference<TextView> viewReference, bool trackCanExecuteCommandChanged = false)
            => new TargetItemTwoWayCustomBinding<TextView, string, TextChangedEventArgs>(
                viewReference,
                (view, handler) => view.TextChanged += handler,
                (view, handler) => view.TextChanged -= handler,
                (view, canExecuteCommand) =>
                {
                    if (trackCanExecuteCommandChanged)
                    {
                        view.Enabled = canExecuteCommand;
                    }
                },
                (view, args) => view.Text,
                (view, value) =>
                {
                    if ((view.Text ?? string.Empty) != (value ?? string.Empty))
                    {
                        view.Text = value;
                    }
                },
                () => "TextAndTextChanged");

        public static TargetItemBinding<ProgressBar, int> ProgressBinding(this IItemReference<ProgressBar> viewReference)
            => new TargetItemOneWayCustomBinding<ProgressBar, int>(viewReference, (view, value) => view.Progress = value, () => "Progress");

        public static TargetItemBinding<CompoundButton, bool> CheckedBinding(this IItemReference<CompoundButton> viewReference)
            => new TargetItemOneWayCustomBinding<CompoundButton, bool>(viewReference, (view, value) => view.Checked = value, () => "Checked");

        /// <summary>The checked state both ways.</summary>
        public static TargetItemBinding<CompoundButton, bool> CheckedAndCheckedChangeBinding(this IItemReference<CompoundButton> viewReference)
            => viewReference.CheckedAndCheckedChangeBinding(false);

        /// <summary>The checked state both ways; with trackCanExecuteCommandChanged the view is enabled only while the bound command can execute.</summary>
        public static TargetItemBinding<CompoundButton, bool> CheckedAndCheckedChangeBinding(this IItemReference<CompoundButton> viewReference, bool trackCanExecuteCommandChanged)
            => new TargetItemTwoWayCustomBinding<CompoundButton, bool, CompoundButton.CheckedChangeEventArgs>(
                viewReference,
                (view, handler) => view.CheckedChange += handler,
                (view, handler) => view.CheckedChange -= handler,
                (view, canExecuteCommand) =>
                {
                    if (trackCanExecuteCommandChanged)
                    {
                        view.Enabled = canExecuteCommand;
                    }
                },
                (view, args) => view.Checked,
                (view, value) =>
                {
                    if (view.Checked != value)
                    {
                        view.Checked = value;
                    }
                },
                () => "CheckedAndCheckedChange");

        /// <summary>The checked button's id both ways.</summary>
        public static TargetItemBinding<RadioGroup, int> CheckAndCheckedChangeBinding(this IItemReference<RadioGroup> viewReference, bool trackCanExecuteCommandChanged = false)
            => new TargetItemTwoWayCustomBinding<RadioGroup, int, RadioGroup.CheckedChangeEventArgs>(
                viewReference,
                (view, handler) => view.CheckedChange += handler,
                (view, handler) => view.CheckedChange -= handler,
                (view, canExecuteCommand) =>
                {
                    if (trackCanExecuteCommandChanged)
                    {
                        view.Enabled = canExecuteCommand;
                    }
                },
                (view, args) => args.CheckedId,
                (view, value) => view.Check(value),
                () => "CheckAndCheckedChange");

        public static TargetItemBinding<ImageView, int> SetImageResourceBinding(this IItemReference<ImageView> viewReference)
            => new TargetItemOneWayCustomBinding<ImageView, int>(viewReference, (view, value) => view.SetImageResource(value), () => "SetImageResource");

        public static TargetItemBinding<ViewPager, int> CurrentItemBinding(this IItemReference<ViewPager> viewReference)
            => new TargetItemOneWayCustomBinding<ViewPager, int>(viewReference, (view, value) => view.CurrentItem = value, () => "CurrentItem");

        /// <summary>The current page both ways.</summary>
        public static TargetItemBinding<ViewPager, int> SetCurrentItemAndPageSelectedBinding(this IItemReference<ViewPager> viewReference)
            => new TargetItemTwoWayCustomBinding<ViewPager, int, ViewPager.PageSelectedEventArgs>(
                viewReference,
                (view, handler) => view.PageSelected += handler,
                (view, handler) => view.PageSelected -= handler,
                (view, canExecuteCommand) => { },
                (view, args) => args.Position,
                (view, value) =>
                {
                    if (view.CurrentItem != value)
                    {
                        view.CurrentItem = value;
                    }
                },
                () => "SetCurrentItemAndPageSelected");

        /// <summary>Runs the source command when the options menu item <paramref name="itemId"/> is selected.</summary>
        public static TargetItemBinding<IOptionsMenuSource, object> OnOptionsItemSelectedBinding(this IItemReference<IOptionsMenuSource> sourceReference, int itemId)
        {
            EventHandler<OptionsItemSelectedEventArgs> subscribed = null;
            return new TargetItemOneWayToSourceCustomBinding<IOptionsMenuSource, object>(
                sourceReference,
                (source, handler) =>
                {
                    subscribed = (sender, args) =>
                    {
                        if (args.Item.ItemId == itemId)
                        {
                            args.Handled = true;
                            handler(sender, args);
                        }
                    };
                    source.OptionsItemSelected += subscribed;
                },
                (source, handler) => source.OptionsItemSelected -= subscribed,
                (source, canExecuteCommand) => { },
                source => null,
                () => "OnOptionsItemSelected");
        }

        private sealed class FocusChangeTargetBinding : TargetItemBinding<View, bool>
        {
            public FocusChangeTargetBinding(IItemReference<View> viewReference)
                : base(viewReference, () => "FocusChange")
            {
            }

            protected override BindingMode BindingMode => BindingMode.OneWayToSource;

            protected override void SubscribeToEvents(View item) => item.FocusChange += OnFocusChange;

            protected override void UnsubscribeFromEvents(View item) => item.FocusChange -= OnFocusChange;

            private void OnFocusChange(object sender, View.FocusChangeEventArgs e) => RaiseValueChanged(e.HasFocus);
        }
    }

    /// <summary>Each view's default binding: the text of a text view, the taps of a button.</summary>
    public static class BindingSetDefaultExtensions
    {
        public static SourceItemBindingSetItem<TSourceItem, TextView, string> BindDefault<TSourceItem>(this BindingSet<TSourceItem> bindingSet, TextView textView)
            where TSourceItem : class
            => bindingSet.Bind(textView).For(v => v.TextBinding());

        public static SourceItemBindingSetItem<TSourceItem, View, object> BindDefault<TSourceItem>(this BindingSet<TSourceItem> bindingSet, Button button, bool trackCanExecuteCommandChanged = false)
            where TSourceItem : class
            => bindingSet.Bind(button).For(v => v.ClickBinding(trackCanExecuteCommandChanged));
    }
}

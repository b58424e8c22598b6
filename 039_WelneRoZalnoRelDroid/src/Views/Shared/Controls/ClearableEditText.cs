/*
 * Wraps an inflated text field and a clear button in one layout, and shows the button only while
 * the field has focus and holds text. Text-change and focus-change events both update a shared
 * focus flag and then run one visibility update. Clicking the button empties the field and gives
 * it focus again. Focus requests and clears made on the container are passed on to the inner
 * field, so callers can treat the whole control as the field.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Views;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Controls
{
    public class ClearableEditText : RelativeLayout
    {
        /// <summary>
        /// Set only from focus-change events and starts false, so text set in code before the field
        /// is ever focused leaves the button hidden.
        /// </summary>
        private bool _isFocused;

        public ClearableEditText(Android.App.Activity activity) : base(activity)
        {
            Init(activity);
        }

        public ClearableEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public RelativeLayout ClearableRootView { get; private set; }

        public EditText EditText { get; private set; }

        public ImageButton ClearButton { get; private set; }

        public string Placeholder
        {
            get => EditText.Hint;
            set => EditText.Hint = value;
        }

        public void HideClearButton()
        {
            ClearButton.Visibility = ViewStates.Gone;
        }

        private void Init(Context context)
        {
            // Inflating with this as the root attaches the layout's children to the control, which
            // lets the FindViewById calls below find them.
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.view_clearable_edit_text, this);

            ClearableRootView =
                FindViewById<RelativeLayout>(Resource.Id.clearable_edit_text_clearable_view_parent);
            EditText = FindViewById<EditText>(Resource.Id.clearable_edit_text_edit_text);
            ClearButton = FindViewById<ImageButton>(Resource.Id.clearable_edit_text_clear_button);

            // Handlers are attached only after all three views are found, because they read
            // EditText and ClearButton directly.
            EditText.TextChangedWeakSubscribe(TextChangedEventHandler);
            EditText.FocusChangeWeakSubscribe(FocusEventHandler);
            ClearButton.ClickWeakSubscribe(ClearTextEventHandler);
        }

        private void TextChangedEventHandler(object sender, TextChangedEventArgs e)
        {
            UpdateClearButtonVisibility();
        }

        private void FocusEventHandler(object sender, View.FocusChangeEventArgs e)
        {
            _isFocused = e.HasFocus;
            UpdateClearButtonVisibility();
        }

        private void ClearTextEventHandler(object sender, EventArgs e)
        {
            // Emptying the text raises the text-changed handler, which hides the button because
            // the field is now empty.
            EditText.Text = string.Empty;
            EditText.RequestFocus();
        }

        private void UpdateClearButtonVisibility()
        {
            // Both conditions must hold. Focused with "abc" shows the button; focused but empty,
            // or unfocused with text, hides it. Gone rather than Invisible frees the button's
            // space.
            var isVisible = !string.IsNullOrEmpty(EditText.Text) && _isFocused;
            ClearButton.Visibility = isVisible ? ViewStates.Visible : ViewStates.Gone;
        }

        public override bool RequestFocus(FocusSearchDirection direction, Rect previouslyFocusedRect)
        {
            // Returns the inner field's result, so the container reports whether the field
            // actually took focus.
            return EditText.RequestFocus(direction, previouslyFocusedRect);
        }

        public override void ClearFocus()
        {
            EditText.ClearFocus();
        }
    }
}

/*
 * Wraps an EditText and a clear button in one ConstraintLayout, inflated from a layout resource
 * into itself. Initialize runs from both constructors. It finds the two children, hooks text
 * changes and button clicks, then copies hint, input type, IME options and next-focus id from the
 * XML attributes onto the inner field. Each text change recomputes the button's visibility, a
 * click on the button empties and refocuses the field, and focus calls on the wrapper go to the
 * inner field.
 */
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using FlexiMvvm.Views;
using System;
using WelneRo.Framework.Presentation;
using Id = WelneRo.Framework.Presentation.Resource.Id;

namespace WelneRo.Framework.Presentation.Views.CustomEditText
{
    public class ClearableEditText : ConstraintLayout
    {
        // Constructors

        public ClearableEditText(Context context, IAttributeSet attrs) : base (context, attrs)
        {
            Initialize(context, attrs);
        }

        public ClearableEditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize(context, attrs);
        }

        // Properties

        public EditText EditText { get; private set; }
        public ImageButton ClearButton { get; private set; }

        public string Placeholder
        {
            get => EditText.Hint;
            set => EditText.Hint = value;
        }

        // Methods

        private void Initialize(Context context, IAttributeSet attrs)
        {
            var layoutInflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            layoutInflater.Inflate(Resource.Layout.layout_clearable_edit_text, this);
            EditText = FindViewById<EditText>(Resource.Id.clearable_edit_text_input_edit_text);
            ClearButton = FindViewById<ImageButton>(Resource.Id.clearable_edit_text_image_button);

            // Both handlers are attached through FlexiMvvm's weak subscribe helpers, and only
            // after the children are found, so neither view reference is null here.
            EditText.TextChangedWeakSubscribe(TextChangedEventHandler);
            ClearButton.ClickWeakSubscribe(ClearTextEventHandler);

            var styleAttributes = context.ObtainStyledAttributes(attrs, Resource.Styleable.ClearableEditText);

            try
            {
                // GetString returns null when the hint attribute is absent, so the inner field
                // then has no hint.
                EditText.Hint = styleAttributes.GetString(Resource.Styleable.ClearableEditText_android_hint);
                // A missing attribute keeps the inner field's current input type and IME options,
                // and falls back to 0 for the next-focus id.
                EditText.InputType = (InputTypes)styleAttributes.GetInt(Resource.Styleable.ClearableEditText_android_inputType, (int)EditText.InputType);
                EditText.ImeOptions = (Android.Views.InputMethods.ImeAction)styleAttributes.GetInt(Resource.Styleable.ClearableEditText_android_imeOptions, (int)EditText.ImeOptions);
                EditText.NextFocusDownId = styleAttributes.GetResourceId(Resource.Styleable.ClearableEditText_android_nextFocusDown, 0);
            }
            finally
            {
                // A TypedArray must be recycled after use; the finally block does it even if one
                // of the reads throws.
                styleAttributes.Recycle();
            }
        }

        private void TextChangedEventHandler(object sender, TextChangedEventArgs e)
        {
            UpdateClearButtonVisibility();
        }

        private void ClearTextEventHandler(object sender, EventArgs e)
        {
            // Emptying the text raises TextChanged, which hides the clear button through
            // UpdateClearButtonVisibility.
            EditText.Text = string.Empty;
            EditText.RequestFocus();
        }

        private void UpdateClearButtonVisibility()
        {
            bool isClearButtonVisible = !string.IsNullOrEmpty(EditText.Text);
            // Invisible rather than Gone keeps the button's space, so the field does not resize as
            // text appears or disappears. Until the first text change, the button keeps whatever
            // state the layout gives it.
            ClearButton.Visibility = isClearButtonVisible ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Invisible;
        }

        public override bool RequestFocus([GeneratedEnum] Android.Views.FocusSearchDirection direction, Android.Graphics.Rect previouslyFocusedRect)
        {
            // Focus is handed to the inner field, so callers can focus the wrapper as if it were
            // the input itself.
            return EditText.RequestFocus(direction, previouslyFocusedRect);
        }

        public override void ClearFocus()
        {
            EditText.ClearFocus();
        }
    }
}

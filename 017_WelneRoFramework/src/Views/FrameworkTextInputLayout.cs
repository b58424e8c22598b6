/*
 * Composes a labelled text field from an inflated layout: a title, a frame that receives an
 * EditText child, an action button, an underline, and helper, error and counter rows. Initialize
 * finds these parts, reads styleable attributes with theme colors as defaults, and applies them
 * through the public setters that code and bindings also use. Each setter stores a property and
 * calls UpdateChildrenHint, UpdateUnderlineViewColor or UpdateChildrenVisibility, which rebuild
 * the shown state from all stored properties. The EditText can arrive after those setters run, so
 * they null-check it and SetEditText reapplies the stored state.
 */
using System;

using AndroidX.Core.Graphics;
using AndroidX.ConstraintLayout.Widget;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;

using FlexiMvvm.Views;

using WelneRo.Framework.Resources;
using WelneRo.Framework.Theme;

namespace WelneRo.Framework.Views
{
    [Register("WelneRo.Framework.Views.FrameworkTextInputLayout")]
    public class FrameworkTextInputLayout : ConstraintLayout
    {
        /// <summary>
        /// Appended to a non-blank hint when the field is required, so "Email" becomes "Email*".
        /// </summary>
        private const string RequiredSymbol = "*";
        /// <summary>
        /// Alpha 128 of 255 draws the hint, helper and counter text at about half the opacity of
        /// the normal state color.
        /// </summary>
        private const int EditTextHintTextColorAlpha = 128;
        private const int HelperTextColorAlpha = 128;
        private const int CounterTextColorAlpha = 128;

        public FrameworkTextInputLayout(Context context) : base(context)
        {
            Initialize();
        }

        public FrameworkTextInputLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(attrs);
        }

        public FrameworkTextInputLayout(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
            Initialize(attrs);
        }

        protected FrameworkTextInputLayout(IntPtr javaReference, JniHandleOwnership transfer) :
            base(javaReference, transfer)
        {
            Initialize();
        }

        private TextView TitleTextView { get; set; }
        private FrameLayout EditTextContainerLayout { get; set; }
        public EditText EditText { get; private set; }
        private ImageView ErrorImageView { get; set; }
        public ImageButton Button { get; private set; }
        private View UnderlineView { get; set; }
        private TextView HelperTextTextView { get; set; }
        private TextView ErrorMessageTextView { get; set; }
        private TextView CounterTextView { get; set; }
        public bool IsReadOnly { get; private set; }
        public Color NormalStateColor { get; private set; }
        public Color ErrorStateColor { get; private set; }
        public bool IsRequired { get; private set; }
        public ViewStates ButtonVisibility { get; private set; }
        public string Hint { get; private set; }
        public string HelperText { get; private set; }
        public string ErrorMessage { get; private set; }
        public int CounterMaxLength { get; private set; }

        private void Initialize(IAttributeSet attrs = null)
        {
            // Inflates only when the title view is not already a descendant, so running Initialize
            // on a view that already holds the layout does not add a second copy.
            if (FindViewById(Resource.Id.text_input_layout_title_text_view) == null)
            {
                Inflate(Context, Resource.Layout.text_input_layout, this);
            }

            TitleTextView = FindViewById<TextView>(Resource.Id.text_input_layout_title_text_view);
            EditTextContainerLayout = FindViewById<FrameLayout>(Resource.Id.text_input_layout_edit_text_container_layout);
            ErrorImageView = FindViewById<ImageView>(Resource.Id.text_input_layout_error_image_view);
            Button = FindViewById<ImageButton>(Resource.Id.text_input_layout_button);
            UnderlineView = FindViewById(Resource.Id.text_input_layout_underline_view);
            HelperTextTextView = FindViewById<TextView>(Resource.Id.text_input_layout_helper_text_text_view);
            ErrorMessageTextView = FindViewById<TextView>(Resource.Id.text_input_layout_error_message_text_view);
            CounterTextView = FindViewById<TextView>(Resource.Id.text_input_layout_counter_text_view);

            bool readonly_;
            Color normalStateColor;
            Color errorStateColor;
            string hint;
            bool required;
            int counterMaxLength;
            Drawable buttonDrawable;
            ViewStates buttonVisibility;

            if (attrs != null)
            {
                global::Android.Content.Res.TypedArray typedArray = Context.Theme.ObtainStyledAttributes(
                    attrs, global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout, 0, 0);

                try
                {
                    readonly_ = typedArray.GetBoolean(global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_readonly, false);
                    normalStateColor = typedArray.GetColor(global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_normalStateColor, Context.Theme.GetPrimaryColor());
                    errorStateColor = typedArray.GetColor(global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_errorStateColor, Context.Theme.GetErrorColor());
                    hint = typedArray.GetString(global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_hint);
                    required = typedArray.GetBoolean(global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_required, false);
                    // int.MaxValue means no limit: UpdateChildrenVisibility hides the counter only
                    // while CounterMaxLength equals it.
                    counterMaxLength = typedArray.GetInt(global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_counterMaxLength, int.MaxValue);
                    buttonDrawable = typedArray.GetDrawable(global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_buttonDrawable);
                    // The attribute is stored as an int and cast straight to ViewStates; the
                    // default Gone shows the button only when asked for.
                    buttonVisibility = (ViewStates)typedArray.GetInt(global::WelneRo.Framework.Resource.Styleable.FrameworkTextInputLayout_buttonVisibility, (int)ViewStates.Gone);
                }
                finally
                {
                    typedArray.Recycle();
                }
            }
            else
            {
                readonly_ = false;
                normalStateColor = Context.Theme.GetPrimaryColor();
                errorStateColor = Context.Theme.GetErrorColor();
                hint = null;
                required = false;
                counterMaxLength = int.MaxValue;
                buttonDrawable = null;
                buttonVisibility = ViewStates.Gone;
            }

            // Each setter below recomputes visibility or hint from all stored properties, and
            // properties whose setter has not run yet count as defaults; the final state is
            // correct only after all of them have run.
            MarkReadonly(readonly_);
            SetNormalStateColor(normalStateColor);
            SetErrorStateColor(errorStateColor);
            SetHint(hint);
            MarkRequired(required);
            SetCounterMaxLength(counterMaxLength);
            SetButtonVisibility(buttonVisibility);
            SetButtonImageDrawable(buttonDrawable);
            // None of the calls above refresh the underline, so its color is set here once both
            // state colors are stored.
            UpdateUnderlineViewColor();

            // With BeforeDescendants and focusability on itself, the layout takes focus ahead of
            // its children, so the EditText does not take focus just because the view appeared.
            DescendantFocusability = DescendantFocusability.BeforeDescendants;
            Focusable = true;
            FocusableInTouchMode = true;
        }

        public override void AddView(View child, int index, ViewGroup.LayoutParams @params)
        {
            // An EditText declared as a child, for example in XML, is moved into the container
            // frame; its layout params are converted to FrameLayout params and the index is
            // ignored.
            if (child is EditText editText)
            {
                SetEditText(editText);
                EditTextContainerLayout.AddView(child, new FrameLayout.LayoutParams(@params));
            }
            else
            {
                base.AddView(child, index, @params);
            }
        }

        /// <summary>
        /// Copies the stored color, read-only flag and max length onto the new EditText, because
        /// setters that ran before it existed skipped it; the weak subscription keeps the title and
        /// counter in step with typing.
        /// </summary>
        private void SetEditText(EditText editText)
        {
            EditText = editText;
            EditText.SetTextColor(NormalStateColor);
            EditText.SetHintTextColor(new Color(ColorUtils.SetAlphaComponent(NormalStateColor, EditTextHintTextColorAlpha)));
            EditText.Enabled = !IsReadOnly;
            EditText.SetMaxLength(CounterMaxLength);
            EditText.TextChangedWeakSubscribe(EditText_TextChanged);

            UpdateChildrenHint();
        }

        /// <summary>
        /// Read-only disables editing and hides every decoration except the title; the underline
        /// becomes Invisible rather than Gone, so it keeps its space.
        /// </summary>
        public void MarkReadonly(bool isReadonly)
        {
            IsReadOnly = isReadonly;

            if (EditText != null)
            {
                EditText.Enabled = !isReadonly;
            }

            UpdateChildrenVisibility();
        }

        public void SetNormalStateColor(Color color)
        {
            NormalStateColor = color;
            // Hint, helper and counter text take this color at alpha 128; the underline is
            // recolored only by UpdateUnderlineViewColor.
            TitleTextView.SetTextColor(color);
            EditText?.SetTextColor(color);
            EditText?.SetHintTextColor(new Color(ColorUtils.SetAlphaComponent(color, EditTextHintTextColorAlpha)));
            Button.SetColorFilter(color);
            HelperTextTextView.SetTextColor(new Color(ColorUtils.SetAlphaComponent(color, HelperTextColorAlpha)));
            CounterTextView.SetTextColor(new Color(ColorUtils.SetAlphaComponent(color, CounterTextColorAlpha)));
        }

        public void SetErrorStateColor(Color color)
        {
            ErrorStateColor = color;
            ErrorMessageTextView.SetTextColor(color);
        }

        public void SetHint(string hint)
        {
            Hint = hint;

            UpdateChildrenHint();
        }

        public void MarkRequired(bool isRequired)
        {
            IsRequired = isRequired;

            UpdateChildrenHint();
        }

        public void SetHelperText(string text)
        {
            HelperText = text;
            HelperTextTextView.Text = text;

            UpdateUnderlineViewColor();
            UpdateChildrenVisibility();
        }

        public void SetErrorMessage(string message)
        {
            ErrorMessage = message;
            ErrorMessageTextView.Text = ErrorMessage;

            UpdateUnderlineViewColor();
            UpdateChildrenVisibility();

            // Only a non-empty message is announced, through the localized format string, so
            // clearing the error stays silent.
            if (!string.IsNullOrEmpty(message))
            {
                ErrorMessageTextView.AnnounceForAccessibility(
                    string.Format(Strings.Accessibility_TextInputLayout_ErrorAnnouncement_Format, message));
            }
        }

        public void SetCounterMaxLength(int maxLength)
        {
            // Also caps the EditText's length, so the counter's maximum and the real input limit
            // are the same value.
            CounterMaxLength = maxLength;
            EditText?.SetMaxLength(maxLength);

            UpdateCounterLengthText();
            UpdateChildrenVisibility();
        }

        public void SetCounterText(string currentValue, string maxValue)
        {
            // For example, "3" and "20" give "3/20".
            CounterTextView.Text = currentValue + "/" + maxValue;
        }

        private void UpdateCounterLengthText()
        {
            // Before an EditText is attached the count is 0, so with a limit of 20 the counter
            // reads "0/20".
            int currentLength = EditText?.Text.Length ?? 0;

            SetCounterText(currentLength.ToString(), CounterMaxLength.ToString());
        }

        public void SetButtonImageDrawable(Drawable drawable)
        {
            Button.SetImageDrawable(drawable);
        }

        public void SetButtonVisibility(ViewStates visibility)
        {
            ButtonVisibility = visibility;
            UpdateChildrenVisibility();
        }

        private void UpdateChildrenHint()
        {
            // The required marker is added only to a hint with visible characters; a null or blank
            // hint passes through unchanged.
            string hint = !string.IsNullOrWhiteSpace(Hint) && IsRequired
                ? Hint + RequiredSymbol
                : Hint;

            if (EditText != null)
            {
                EditText.Hint = hint;
                // The title repeats the hint only while the field has text, when the in-field hint
                // is no longer shown; an empty field shows the hint inside the EditText and leaves
                // the title blank.
                TitleTextView.Text = !string.IsNullOrEmpty(EditText.Text) ? hint : string.Empty;
            }
        }

        private void UpdateUnderlineViewColor()
        {
            // Any non-blank error message switches the underline to the error color; a null, empty
            // or whitespace message restores the normal color.
            UnderlineView.SetBackgroundColor(string.IsNullOrWhiteSpace(ErrorMessage)
                ? NormalStateColor
                : ErrorStateColor);
        }

        private void UpdateChildrenVisibility()
        {
            if (IsReadOnly)
            {
                UnderlineView.Visibility = ViewStates.Invisible;
                Button.Visibility = ViewStates.Gone;
                ErrorImageView.Visibility = ViewStates.Gone;
                HelperTextTextView.Visibility = ViewStates.Gone;
                ErrorMessageTextView.Visibility = ViewStates.Gone;
                CounterTextView.Visibility = ViewStates.Gone;
            }
            else
            {
                UnderlineView.Visibility = ViewStates.Visible;
                Button.Visibility = ButtonVisibility;
                // The counter shows for any finite limit, such as 20, and stays Gone for
                // int.MaxValue.
                CounterTextView.Visibility = CounterMaxLength < int.MaxValue
                    ? ViewStates.Visible
                    : ViewStates.Gone;

                // An error message takes precedence: while one is set, the helper text is hidden
                // even if it is present.
                if (string.IsNullOrWhiteSpace(ErrorMessage))
                {
                    ErrorImageView.Visibility = ViewStates.Gone;
                    HelperTextTextView.Visibility = string.IsNullOrWhiteSpace(HelperText)
                        ? ViewStates.Gone
                        : ViewStates.Visible;
                    ErrorMessageTextView.Visibility = ViewStates.Gone;
                }
                else
                {
                    ErrorImageView.Visibility = ViewStates.Visible;
                    HelperTextTextView.Visibility = ViewStates.Gone;
                    ErrorMessageTextView.Visibility = ViewStates.Visible;
                }
            }
        }

        private void EditText_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The title depends on whether the text is empty and the counter depends on its
            // length, so both are refreshed on every change.
            UpdateChildrenHint();
            UpdateCounterLengthText();
        }
    }
}

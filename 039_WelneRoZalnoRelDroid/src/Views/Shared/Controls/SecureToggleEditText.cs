/*
 * A relative-layout control that wraps a Material TextInputLayout and its EditText, plus an eye
 * button that takes the field out of its secure state only while the button is held. Init inflates
 * the layout, puts the field in its secure state, subscribes to the button's touches, and copies
 * hint, input type, IME action, next-focus id and max length from the SecureToggleEditText
 * styleable attributes. Setting Error updates the layout's error, then restores the secure state
 * and shows or removes an end icon on the field. The eye icon has normal and error variants,
 * chosen by whether Error is blank.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using FlexiMvvm.Views;
using Google.Android.Material.TextField;
using WelneRo.ZalnoRel.Droid.Utils;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Controls
{
    public class SecureToggleEditText : RelativeLayout
    {
        /// <summary>
        /// The only constructor takes attributes, because Init reads the styleable values from
        /// them.
        /// </summary>
        public SecureToggleEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context, attrs);
        }

        /// <summary>
        /// The four eye images are virtual so a subclass can supply its own drawables; ToggleSecure
        /// picks among them by held state and error state.
        /// </summary>
        public virtual int EyeShowNormalImageResource => Resource.Drawable.ic_eye_show_normal;

        public virtual int EyeHideNormalImageResource => Resource.Drawable.ic_eye_hide_normal;

        public virtual int EyeShowErrorImageResource => Resource.Drawable.ic_eye_show_error;

        public virtual int EyeHideErrorImageResource => Resource.Drawable.ic_eye_hide_error;

        public TextInputLayout TextInputLayout { get; private set; }

        public EditText EditText { get; private set; }

        public ImageButton ToggleSecureImageButton { get; private set; }

        public string Text
        {
            get => EditText.Text;
            set => EditText.Text = value;
        }

        public string Error
        {
            get => TextInputLayout.Error;
            set
            {
                TextInputLayout.Error = value;
                // Example: an empty or whitespace value counts as valid, giving normal eye icons
                // and no end drawable; "Required" counts as an error, giving the error eye
                // variants and the close-shape drawable.
                ToggleValidationState(string.IsNullOrWhiteSpace(value));
            }
        }

        public IKeyListener KeyListener
        {
            get => EditText.KeyListener;
            set => EditText.KeyListener = value;
        }

        public void AddTextChangedListener(ITextWatcher textWatcher)
        {
            EditText.AddTextChangedListener(textWatcher);
        }

        public void SetFilters(IInputFilter[] filters)
        {
            EditText.SetFilters(filters);
        }

        private void Init(Context context, IAttributeSet attrs)
        {
            var layoutInflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            layoutInflater.Inflate(Resource.Layout.shared_control_secure_toggle_edittext, this);

            TextInputLayout = FindViewById<TextInputLayout>(Resource.Id.SecureToggleEdit_TextInputLayout);
            EditText = FindViewById<EditText>(Resource.Id.SecureToggleEdit_TextEdit);

            EditText?.AdjustSecureEditText(true);

            ToggleSecureImageButton = FindViewById<ImageButton>(Resource.Id.SecureToggleEdit_ToggleImageButton);
            // A touch subscription is used instead of a click so that press and release can be
            // handled separately.
            ToggleSecureImageButton.TouchWeakSubscribe(ToggleSecureImageButton_Touch);

            // Recycle runs in finally, so the TypedArray is returned even if one of the reads
            // throws.
            var typedArray = context.ObtainStyledAttributes(attrs, Resource.Styleable.SecureToggleEditText, 0, 0);
            try
            {
                TextInputLayout.Hint = typedArray.GetString(Resource.Styleable.SecureToggleEditText_text_hint); // android:hint
                // Each read falls back to 0 when its attribute is absent, so an unset inputType
                // becomes 0.
                EditText.InputType = (InputTypes)typedArray.GetInt(Resource.Styleable.SecureToggleEditText_text_input_type, 0);  // android:inputType
                EditText.ImeOptions = (ImeAction)typedArray.GetInt(Resource.Styleable.SecureToggleEditText_editor_action, 0); // android:imeOptions
                EditText.NextFocusDownId = typedArray.GetInt(Resource.Styleable.SecureToggleEditText_next_focus_down_id, 0); // android:nextFocusDown

                var maxLength = typedArray.GetInt(Resource.Styleable.SecureToggleEditText_maxLength, 0);
                // A max length of 0, meaning unset, or a negative value adds no filter. Otherwise
                // this call replaces the field's filter array with the single length filter.
                if (maxLength > 0)
                {
                    // android:maxLength
                    EditText.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(maxLength) });
                }
            }
            finally
            {
                typedArray.Recycle();
            }
        }

        private void ToggleSecureImageButton_Touch(object sender, TouchEventArgs e)
        {
            // Other actions, such as Move, are ignored, so the current state holds while the
            // finger stays down.
            var action = e.Event.Action;

            if (action == MotionEventActions.Down)
            {
                ToggleSecure(true);
            }
            else if (action == MotionEventActions.Up || action == MotionEventActions.Cancel)
            {
                ToggleSecure(false);
            }
        }

        private void ToggleSecure(bool isActive = true)
        {
            // The icon variant depends on the current Error at the moment of toggling, not on the
            // value given to ToggleValidationState.
            var isSuccessValidate = string.IsNullOrWhiteSpace(Error);
            var editText = EditText;
            // Selection is saved here and restored at the end, so changing the secure state does
            // not move the cursor or lose a selection.
            var startSelection = editText.SelectionStart;
            var endSelection = editText.SelectionEnd;

            if (isActive)
            {
                editText?.AdjustSecureEditText(false);

                // Example: held with no error shows EyeHideNormalImageResource; held while an
                // error is set shows EyeHideErrorImageResource.
                var imageResourse = isSuccessValidate ? EyeHideNormalImageResource : EyeHideErrorImageResource;
                SetToggleSecureImageButtonImage(imageResourse);
            }
            else
            {
                editText?.AdjustSecureEditText(true);

                var imageResourse = isSuccessValidate ? EyeShowNormalImageResource : EyeShowErrorImageResource;
                SetToggleSecureImageButtonImage(imageResourse);
            }

            editText.SetSelection(startSelection, endSelection);
        }

        private void SetToggleSecureImageButtonImage(int imageResourse)
        {
            ToggleSecureImageButton.SetImageResource(imageResourse);
        }

        private void ToggleValidationState(bool isSuccessValidate)
        {
            // Any change to Error brings back the secure state and refreshes the eye icon to the
            // variant that matches the new error.
            ToggleSecure(false);

            // A resource id of 0 means no drawable, so a valid state clears the end icon, and the
            // start, top and bottom positions are always left empty.
            var rightResource = isSuccessValidate ? 0 : Resource.Drawable.shape_close_icon;
            TextInputLayout?.EditText?.SetCompoundDrawablesWithIntrinsicBounds(0, 0, rightResource, 0);
        }
    }
}

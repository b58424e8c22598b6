using System;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Google.Android.Material.TextField;

namespace WelneRo.BrilaRex.Droid.Views.Shared.CustomTextField
{
    /// <summary>
    /// Material text input layout that also carries the field's key, a read mode and text masking,
    /// and tells whether it currently shows an error.
    /// </summary>
    public class CustomTextInputLayout : TextInputLayout
    {
        private bool _isReadMode;
        private bool _secureTextEntry;

        public CustomTextInputLayout(Context context) : base(context)
        {
        }

        public CustomTextInputLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public CustomTextInputLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected CustomTextInputLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public string Key { get; set; }

        /// <summary>
        /// The field is valid while it shows no error.
        /// </summary>
        public bool IsValid => string.IsNullOrEmpty(Error);

        /// <summary>
        /// In read mode the text can be read but not edited.
        /// </summary>
        public bool IsReadMode
        {
            get => _isReadMode;
            set
            {
                _isReadMode = value;

                if (EditText != null)
                {
                    EditText.Focusable = !value;
                    EditText.FocusableInTouchMode = !value;
                }
            }
        }

        /// <summary>
        /// Masks the typed text as a password.
        /// </summary>
        public bool SecureTextEntry
        {
            get => _secureTextEntry;
            set
            {
                _secureTextEntry = value;

                if (EditText != null)
                {
                    EditText.InputType = value
                        ? InputTypes.ClassText | InputTypes.TextVariationPassword
                        : InputTypes.ClassText;
                }
            }
        }
    }
}

using Android.Content;
using Android.Util;
using Google.Android.Material.TextField;

namespace WelneRo.BrilaRex.Droid.Views.Shared.CustomTextField
{
    /// <summary>
    /// The edit text placed inside a <see cref="CustomTextInputLayout" /> in the brand's layouts.
    /// </summary>
    public class CustomTextInputEditText : TextInputEditText
    {
        public CustomTextInputEditText(Context context) : base(context)
        {
        }

        public CustomTextInputEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public CustomTextInputEditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }
    }
}

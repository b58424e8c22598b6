/*
 * A button with a selected and an unselected look: assigning IsSelected stores the flag and at
 * once swaps the background drawable and text color to match.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using AndroidX.Core.Content;

namespace WelneRo.Mitenex.Droid.Views.Shared.Controls
{
    public class SectionButton : Button
    {
        public SectionButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        private bool _isSelected;
        /// <summary>
        /// Styling runs only in the setter. A freshly inflated button keeps its layout appearance
        /// until IsSelected is first assigned, even though the getter already reports false.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                _isSelected = value;

                SetupButtonStyle(_isSelected);
            }
        }

        private void SetupButtonStyle(bool isSelected)
        {
            Background = ContextCompat.GetDrawable(Context, isSelected ?
                                                            Resource.Drawable.section_button_selected_shape :
                                                            Resource.Drawable.section_button_shape);

            SetTextColor(ContextCompat.GetColorStateList(Context, isSelected ?
                                                            Resource.Color.textColorOnPrimary :
                                                            Resource.Color.textColorPrimary));
        }
    }
}

/*
 * A ConstraintLayout that, in every constructor, reads a button alignment from its context's theme
 * and inflates one of two layouts into itself. The primary and secondary buttons are then found
 * among the inflated children and cached the first time they are read.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using FlexiMvvm;
using WelneRo.Framework.Theme;

namespace WelneRo.Framework.Views
{
    public sealed class ButtonStackView : ConstraintLayout
    {
        private FrameworkButton? _primaryButton;
        private FrameworkButton? _secondaryButton;

        public ButtonStackView(Context context)
            : base(context) => Initialize();

        public ButtonStackView(Context context, IAttributeSet attrs)
            : base(context, attrs) => Initialize();

        public ButtonStackView(
            Context context,
            IAttributeSet attrs,
            int defStyleAttr)
            : base(context, attrs, defStyleAttr) => Initialize();

        public FrameworkButton PrimaryButton
        {
            // Found lazily and cached, so whichever layout was inflated must contain this id.
            get => _primaryButton ??= FindViewById<FrameworkButton>(Resource.Id.button_stack_primary_button).NotNull();
        }

        public FrameworkButton SecondaryButton
        {
            get => _secondaryButton ??= FindViewById<FrameworkButton>(Resource.Id.button_stack_secondary_button).NotNull();
        }

        private void Initialize()
        {
            // The alignment is read once, during construction.
            var buttonStackButtonAlignment = Context!.NotNull().Theme!.NotNull().GetButtonStackButtonAlignment();
            if (buttonStackButtonAlignment == ButtonStackButtonAlignment.HorizontalEnd)
            {
                // Passing this as the root adds the layout's views as children, where the button
                // getters search.
                Inflate(Context, Resource.Layout.button_stack_horizontal_end, this);
            }
            else
            {
                // Any value other than HorizontalEnd uses the vertical fill layout.
                Inflate(Context, Resource.Layout.button_stack_vertical_fill, this);
            }
        }
    }
}

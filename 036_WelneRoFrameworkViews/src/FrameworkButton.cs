/*
 * An AppCompat button that reads a dropShadow boolean from its layout attributes and, when that is
 * true, raises its elevation through the DropShadow view extension. Every constructor calls
 * Initialize, but only the ones that receive an attribute set can turn the shadow on.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using AndroidX.AppCompat.Widget;
using static WelneRo.Framework.Resource;

namespace WelneRo.Framework.Views
{
    /// <summary>
    /// Represents a custom framework button.
    /// </summary>
    public sealed class FrameworkButton : AppCompatButton
    {
        /// <inheritdoc/>
        public FrameworkButton(Context context) : base(context)
        {
            Initialize();
        }

        /// <inheritdoc/>
        public FrameworkButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(attrs);
        }

        /// <inheritdoc/>
        public FrameworkButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize(attrs);
        }

        /// <summary>
        /// This method is executed on all constructors. Custom attributes are handled here.
        /// </summary>
        private void Initialize(IAttributeSet attrs = null)
        {
            var dropShadow = false;

            // Without attributes, a context or a theme the shadow stays off; the context-only
            // constructor always takes this path.
            if (attrs != null && Context != null && Context.Theme != null)
            {
                var ta = Context.Theme.ObtainStyledAttributes(attrs, Styleable.FrameworkButton, 0, 0);
                try
                {
                    dropShadow = ta.GetBoolean(Styleable.FrameworkButton_dropShadow, false);
                }
                finally
                {
                    // The TypedArray is recycled in finally, so it is released even if reading the
                    // attribute throws.
                    ta.Recycle();
                }
            }
            
            // A radius of 5 in dip by default, which DropShadow converts to pixels for the
            // elevation.
            if (dropShadow)
            {
                //Set drop shadow
                this.DropShadow(5);
            }
        }
    }
}

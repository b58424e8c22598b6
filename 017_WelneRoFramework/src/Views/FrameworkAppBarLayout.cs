/*
 * Replaces the app bar's elevation shadow with a drawable strip drawn below its content. A
 * dropShadow styleable attribute, true by default, decides at construction whether DropShadow adds
 * the strip. DropShadow can switch it later, and IsShadowDropped records the current state so that
 * repeated calls with the same value change nothing. The strip sits in a zero-height FrameLayout
 * child. Clipping is turned off on that frame, on the app bar and on its parent, so the image can
 * paint outside the frame.
 */
using System;

using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Google.Android.Material.AppBar;

namespace WelneRo.Framework.Views
{
    public class FrameworkAppBarLayout : AppBarLayout
    {
        /// <summary>
        /// The frame added by DropShadow; the field keeps it after removal, and the next true call
        /// replaces it.
        /// </summary>
        private View _shadow;

        public FrameworkAppBarLayout(Context context) : base(context)
        {
            Initialize();
        }

        public FrameworkAppBarLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(attrs);
        }

        protected FrameworkAppBarLayout(IntPtr javaReference, JniHandleOwnership transfer) :
            base(javaReference, transfer)
        {
            Initialize();
        }

        private bool IsShadowDropped { get; set; }

        private void Initialize(IAttributeSet attrs = null)
        {
            bool dropShadow;

            if (attrs != null)
            {
                global::Android.Content.Res.TypedArray typedArray = Context.Theme.ObtainStyledAttributes(
                    attrs, global::WelneRo.Framework.Resource.Styleable.FrameworkAppBarLayout, 0, 0);

                try
                {
                    dropShadow = typedArray.GetBoolean(global::WelneRo.Framework.Resource.Styleable.FrameworkAppBarLayout_dropShadow, true);
                }
                finally
                {
                    typedArray.Recycle();
                }
            }
            else
            {
                dropShadow = true;
            }

            // Also runs with the default value true, so a newly built bar already carries the
            // custom shadow.
            DropShadow(dropShadow);
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            // AppBarLayout sets ClipChildren to true by default
            // which will clip the shadow before onDraw()
            if (Parent is ViewGroup viewGroup)
            {
                viewGroup.SetClipChildren(false);
            }
        }

        public override void OnViewAdded(View child)
        {
            base.OnViewAdded(child);

            if (child != _shadow)
            {
                // AppBarLayout will force its position and size on the first child view so
                // we need to make sure our shadow view is placed above that view
                BringChildToFront(_shadow);
            }
        }

        public void DropShadow(bool dropShadow)
        {
            if (dropShadow != IsShadowDropped)
            {
                if (dropShadow)
                {
                    // Setting OutlineProvider to null removes the outline the platform uses for
                    // elevation shadows, so only the custom strip is drawn.
                    HideDefaultShadow();

                    _shadow = CreateCustomShadow();

                    SetClipChildren(false);
                    AddView(_shadow);
                }
                else
                {
                    RemoveView(_shadow);
                }
            }

            IsShadowDropped = dropShadow;
        }

        private void HideDefaultShadow()
        {
            OutlineProvider = null;
        }

        private View CreateCustomShadow()
        {
            Drawable drawable = Context.GetDrawable(Resource.Drawable.top_bar_shadow_pattern);

            ImageView imageView = new ImageView(Context);

            // The image takes the drawable's own height, for example 4 px for a 4 px pattern, and
            // FitXy stretches it across the full width.
            imageView.LayoutParameters = new LayoutParams(LayoutParams.MatchParent, drawable.IntrinsicHeight);
            imageView.SetScaleType(ImageView.ScaleType.FitXy);

            imageView.SetImageDrawable(drawable);

            // Add ImageView to FrameLayout, because AppBarLayout can only have one child
            FrameLayout frameLayout = new FrameLayout(Context);

            // The zero height adds no space to the app bar's layout; the image inside still paints
            // its full height because the frame does not clip it.
            frameLayout.LayoutParameters = new LayoutParams(LayoutParams.MatchParent, 0);
            frameLayout.SetClipChildren(false);
            frameLayout.AddView(imageView);

            return frameLayout;
        }
    }
}

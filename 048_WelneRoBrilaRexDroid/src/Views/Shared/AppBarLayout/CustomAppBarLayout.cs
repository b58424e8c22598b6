/*
 * Material app bar that fills itself from the custom_appbar layout and exposes the toolbar and
 * title text view found there. When created with XML attributes, it reads toolbarScrollFlags and
 * applies the value as scroll flags on the toolbar's container, so a layout file using this view
 * can set the scrolling behaviour.
 */
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Google.Android.Material.AppBar;
using AndroidX.AppCompat.Widget;
using System;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace WelneRo.BrilaRex.Droid.Views.Shared.AppBarLayout
{
    public class CustomAppBarLayout : Google.Android.Material.AppBar.AppBarLayout
    {
        public CustomAppBarLayout(Context context) : base(context)
        {
            Initialize(context, null);
        }

        public CustomAppBarLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context, attrs);
        }

        /// <summary>
        /// Used when the runtime wraps an existing Java instance. Initialize is not called here, so
        /// Toolbar and ToolbarTitleTextView stay null on this path.
        /// </summary>
        protected CustomAppBarLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Toolbar Toolbar { get; private set; }

        public TextView ToolbarTitleTextView { get; private set; }

        private void Initialize(Context context, IAttributeSet attrs)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.custom_appbar, this);

            Toolbar = FindViewById<Toolbar>(Resource.Id.custom_appbar_toolbar);
            ToolbarTitleTextView = FindViewById<TextView>(Resource.Id.custom_appbar_toolbar_title);

            if (attrs != null)
            {
                var toolbarParent = FindViewById<ViewGroup>(Resource.Id.custom_appbar_container);
                // Copies the container's current layout parameters into AppBarLayout parameters,
                // which carry ScrollFlags.
                var toolbarLayoutParams = new LayoutParams(toolbarParent.LayoutParameters);

                var ta = context.ObtainStyledAttributes(attrs, Resource.Styleable.CustomAppBarLayout, 0, 0);
                try
                {
                    // If the attribute is absent this yields 0, which means no scroll flags are
                    // set.
                    toolbarLayoutParams.ScrollFlags = ta.GetInt(Resource.Styleable.CustomAppBarLayout_toolbarScrollFlags, 0);
                }
                finally
                {
                    // The TypedArray is recycled even if reading it throws.
                    ta.Recycle();
                }

                // Assigning the parameters back is what applies the new flags to the container.
                toolbarParent.LayoutParameters = toolbarLayoutParams;
            }
        }
    }
}

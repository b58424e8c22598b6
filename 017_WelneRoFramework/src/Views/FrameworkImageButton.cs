/*
 * Subclasses AppCompatImageButton without adding any behaviour. Each constructor forwards
 * unchanged to its matching base constructor, including the handle constructor that the
 * Xamarin.Android runtime uses when it wraps an existing Java object.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using AndroidX.AppCompat.Widget;

namespace WelneRo.Framework.Views
{
    public class FrameworkImageButton : AppCompatImageButton
    {
        public FrameworkImageButton(Context context) : base(context)
        {
        }

        public FrameworkImageButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public FrameworkImageButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected FrameworkImageButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

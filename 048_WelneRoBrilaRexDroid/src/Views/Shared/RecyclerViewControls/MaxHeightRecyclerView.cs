/*
 * A recycler view that reads a maxHeight dimension from its XML attributes. When that value is
 * positive, it measures itself with an AT_MOST height spec, so it grows with its content only up
 * to that height.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace WelneRo.BrilaRex.Droid.Views.Shared.RecyclerViewControls
{
    public class MaxHeightRecyclerView : RecyclerView
    {
        public MaxHeightRecyclerView(Context context, IAttributeSet attrs) 
            : base(context, attrs)
        {
            ApplyAttributes(context, attrs);
        }

        protected MaxHeightRecyclerView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        private int MaxHeight { get; set; }

        private void ApplyAttributes(Context context, IAttributeSet attrs)
        {
            var attributes = context.ObtainStyledAttributes(attrs, Resource.Styleable.MaxHeightRecyclerView, 0, 0);
            try
            {
                // This is 0 when the attribute is absent, and 0 leaves measuring unchanged.
                MaxHeight = (int)attributes.GetDimension(Resource.Styleable.MaxHeightRecyclerView_maxHeight, 0);
            }
            finally
            {
                attributes.Recycle();
            }
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            if (MaxHeight > 0)
            {
                // This replaces the parent's height spec entirely, so a maxHeight of 400 px makes
                // 400 the limit whatever room the parent offers.
                heightMeasureSpec = MeasureSpec.MakeMeasureSpec(MaxHeight, MeasureSpecMode.AtMost);
            }

            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }
    }
}

/*
 * A composite points-radar view. Every constructor except the JNI-handle one inflates the
 * sh_user_points_radar layout into the view and stores its children in public properties: a
 * PointsProgress, four text views and an activity indicator. The view has no behaviour of its own;
 * UserPointsRadarViewHolder reads these properties and binds them to the view model.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using WelneRo.Framework.Views;

namespace WelneRo.BrilaRex.Droid.Views.Shared.PointsRadar
{
    public class UserPointsRadar : RelativeLayout
    {
        public UserPointsRadar(Context context) 
            : base(context)
        {
            Initialize(context);
        }

        public UserPointsRadar(Context context, IAttributeSet attrs) 
            : base(context, attrs)
        {
            Initialize(context);
        }

        public UserPointsRadar(Context context, IAttributeSet attrs, int defStyleAttr) 
            : base(context, attrs, defStyleAttr)
        {
            Initialize(context);
        }

        public UserPointsRadar(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) 
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize(context);
        }

        /// <summary>
        /// This constructor wraps an existing Java object and does not call Initialize, so every
        /// child property stays null.
        /// </summary>
        protected UserPointsRadar(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public PointsProgress PointsProgress { get; private set; }

        public TextView OwnershipTextView { get; private set; }

        public TextView PointsCountTextView { get; private set; }

        public TextView DescriptionPointsTextView { get; private set; }

        public TextView DescriptionTextView { get; private set; }

        public ActivityIndicatorView ActivityIndicatorView { get; private set; }

        private void Initialize(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);

            // Passing true attaches the inflated views to this layout, so the FindViewById calls
            // below search the newly added children. Each call returns null if the layout has no
            // view with its id.
            inflater.Inflate(Resource.Layout.sh_user_points_radar, this, true);
            PointsProgress = FindViewById<PointsProgress>(Resource.Id.shPointsRadarProgress);
            OwnershipTextView = FindViewById<TextView>(Resource.Id.shPointsRadarTextView);
            PointsCountTextView = FindViewById<TextView>(Resource.Id.shPointsRadarPointsTextView);
            DescriptionPointsTextView = FindViewById<TextView>(Resource.Id.shPointsRadarDescriptionPointsTextView);
            DescriptionTextView = FindViewById<TextView>(Resource.Id.shPointsRadarDescriptionTextView);
            ActivityIndicatorView = FindViewById<ActivityIndicatorView>(Resource.Id.shPointsRadarActivityIndicator);
        }
    }
}

/*
 * Inflates a layout holding an EmptyStateView and a button, exposes both, and offers a hook for
 * subclasses to fill them in. Init finds the children and then calls AfterInit, so an override
 * such as the error variant can set texts and images once the references exist.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Xamarin.Essentials;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Controls
{
    public class EmptyStateScrollableView : RelativeLayout
    {
        public EmptyStateScrollableView(Android.App.Activity activity) : base(activity)
        {
            Init(activity);
        }

        public EmptyStateScrollableView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public EmptyStateView EmptyStateView { get; private set; }

        public Button EmptyStateButton { get; private set; }

        private void Init(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.view_empty_state_scrollable, this);

            EmptyStateView = FindViewById<EmptyStateView>(Resource.Id.empty_state_scrollable_empty_state_view);
            EmptyStateButton = FindViewById<Button>(Resource.Id.emty_state_button);

            // Runs inside the base constructor, before any subclass constructor body, so overrides
            // must not depend on subclass fields set there.
            AfterInit(context);
        }

        /// <summary>
        /// Gone removes the button from the layout rather than only hiding it.
        /// </summary>
        public void SetButtonVisibility(bool visible) => EmptyStateButton.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;

        protected virtual void AfterInit(Context context)
        {
        }
    }
}

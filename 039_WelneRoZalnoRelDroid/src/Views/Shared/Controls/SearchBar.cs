/*
 * A linear-layout search bar that switches between a collapsed state, where only a search-mode
 * button shows, and an active state showing the query field and a cancel button. Init inflates the
 * layout, finds the three child views, attaches click handlers to the two buttons and starts
 * collapsed. Activating or cancelling changes visibility, moves focus into or out of the query
 * field, then raises SearchModeActivated or SearchModeDeactivated. Focus calls on the bar itself
 * are forwarded to the query field. EnableAlwaysExpandedState activates search mode and then hides
 * the cancel button, so the bar cannot be collapsed.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Views;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Controls
{
    public class SearchBar : LinearLayout
    {
        public SearchBar(Android.App.Activity activity)
            : base(activity)
        {
            Init(activity);
        }

        public SearchBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public event EventHandler<EventArgs> SearchModeActivated;

        public event EventHandler<EventArgs> SearchModeDeactivated;

        public ImageButton CancelButton { get; protected set; }

        public ClearableEditText SearchEditText { get; protected set; }

        public ImageButton SearchModeButton { get; protected set; }

        public bool IsAlwaysExpanded { get; set; }

        private void Init(Context context)
        {
            var layoutInflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            layoutInflater.Inflate(Resource.Layout.shared_control_search_bar, this);

            CancelButton = FindViewById<ImageButton>(Resource.Id.search_bar_cancel_button);
            SearchEditText = FindViewById<ClearableEditText>(Resource.Id.search_bar_query_edit_text);
            SearchModeButton = FindViewById<ImageButton>(Resource.Id.search_bar_search_mode_button);

            CancelButton.ClickWeakSubscribe(DeactivateSearchModeEventHandler);
            SearchModeButton.ClickWeakSubscribe(ActivateSearchModeEventHandler);

            // Starts collapsed by calling the toggle directly, so no SearchModeDeactivated event
            // is raised during construction.
            ToggleIsActivateSearchMode(false);
        }

        private void DeactivateSearchModeEventHandler(object sender, EventArgs e)
        {
            ToggleIsActivateSearchMode(false);
            SearchEditText.ClearFocus();

            // The event fires last, after visibility and focus have changed, so subscribers see
            // the final state; the sender is the cancel button.
            SearchModeDeactivated?.Invoke(sender, e);
        }

        private void ActivateSearchModeEventHandler(object sender, EventArgs e)
        {
            ToggleIsActivateSearchMode(true);
            SearchEditText.RequestFocus();

            SearchModeActivated?.Invoke(sender, e);
        }

        /// <summary>
        /// The bar reports the query field's own result, so a focus request on the bar succeeds
        /// only if the field takes focus.
        /// </summary>
        public override bool RequestFocus([GeneratedEnum] FocusSearchDirection direction, Rect previouslyFocusedRect)
        {
            return SearchEditText.RequestFocus(direction, previouslyFocusedRect);
        }

        /// <summary>
        /// Does not call the base method; only the query field loses focus.
        /// </summary>
        public override void ClearFocus()
        {
            SearchEditText.ClearFocus();
        }

        public void EnableAlwaysExpandedState()
        {
            IsAlwaysExpanded = true;
            // Calling the handler directly raises SearchModeActivated with the bar itself as
            // sender.
            ActivateSearchModeEventHandler(this, EventArgs.Empty);
            // Must come after activation, which has just made the cancel button visible; reversing
            // the two lines would leave it shown.
            CancelButton.Visibility = ViewStates.Gone;

            // The background is cleared and the tint list removed before the new drawable is set,
            // so the old tint is not applied to the rounded shape.
            SearchEditText.ClearableRootView.SetBackgroundResource(0);
            SearchEditText.ClearableRootView.BackgroundTintList = null;
            SearchEditText.ClearableRootView.SetBackgroundResource(Resource.Drawable.rounded_dark_gray_shape);
        }

        /// <summary>
        /// Example: true shows cancel and the field and hides the search button; false hides cancel
        /// and the button comes back. The field turns Invisible rather than Gone, so it keeps its
        /// space in the layout.
        /// </summary>
        public virtual void ToggleIsActivateSearchMode(bool isActive)
        {
            CancelButton.Visibility = isActive ? ViewStates.Visible : ViewStates.Gone;
            SearchEditText.Visibility = isActive ? ViewStates.Visible : ViewStates.Invisible;
            SearchModeButton.Visibility = !isActive ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}

/*
 * Fills a store card from a StoreInfoViewModel. SetStoreInfo writes the name, then runs one Adjust
 * step per part, each reading the model's formatted strings and flags. Online ordering support
 * drives two parts together: without it, the favorite button is hidden and the error row is shown
 * with the model's error text. All child views are exposed to callers. InfoImageView is found but
 * left as the layout sets it.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using WelneRo.ZalnoRel.Presentation.ViewModels.Map;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Controls
{
    public class StoreDetailsView : LinearLayout
    {
        public StoreDetailsView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public TextView NameTextView { get; private set; }

        public TextView AddressTextView { get; private set; }

        public TextView DistanceTextView { get; private set; }

        public TextView OpenStateTextView { get; private set; }

        public TextView TimeTextView { get; private set; }

        public LinearLayout ErrorLinearLayout { get; private set; }

        public TextView ErrorTextView { get; private set; }

        public ImageButton FavoriteImageButton { get; private set; }

        public ImageView InfoImageView { get; private set; }

        /// <summary>
        /// Can be called again for a new store, and each step overwrites its part. The one
        /// exception is the error text, which is written only when the error row is shown.
        /// </summary>
        public void SetStoreInfo(StoreInfoViewModel storeInfo, bool hideFavoriteToggle)
        {
            NameTextView.Text = storeInfo.Name;
            AdjustAddress(storeInfo);
            AdjustDistance(storeInfo);
            AdjustOpenState(storeInfo);
            AdjustFavoriteState(storeInfo, hideFavoriteToggle);
            AdjustErrorState(storeInfo);
            AdjustTimeState(storeInfo);
        }

        private void AdjustAddress(StoreInfoViewModel storeInfo)
        {
            AddressTextView.Text = storeInfo.GetDetailsString();
        }

        private void AdjustDistance(StoreInfoViewModel storeInfo)
        {
            DistanceTextView.Text = storeInfo.GetDistanceText();
        }

        private void AdjustOpenState(StoreInfoViewModel storeInfo)
        {
            OpenStateTextView.Text = storeInfo.GetOpenState();

            // IsOpen picks only the text style; the wording comes from GetOpenState.
            if (storeInfo.IsOpen)
            {
                OpenStateTextView.SetTextAppearance(Resource.Style.TextAppearance_CalleTro_Variant2_Light);
            }
            else
            {
                OpenStateTextView.SetTextAppearance(Resource.Style.TextAppearance_CalleTro_Premier4_RichRed);
            }
        }

        private void AdjustTimeState(StoreInfoViewModel storeInfo)
        {
            var timeStateString = storeInfo.GetCurrentWorkHoursStateString();

            // Null, empty or whitespace hides the time line. The text is still assigned, so a
            // blank string stays stored.
            TimeTextView.Visibility =
                string.IsNullOrWhiteSpace(timeStateString) ? ViewStates.Gone : ViewStates.Visible;
            TimeTextView.Text = timeStateString;
        }

        private void AdjustFavoriteState(StoreInfoViewModel storeInfo, bool shouldHide)
        {
            // Hidden when the caller asks or when the store lacks online ordering. With
            // hideFavoriteToggle false and no online ordering, the button is still hidden.
            shouldHide = shouldHide || !storeInfo.SupportOnlineOrdering;
            FavoriteImageButton.Visibility = shouldHide ? ViewStates.Gone : ViewStates.Visible;

            // The icon is set even while the button is hidden, so it is already correct if a later
            // call shows the button.
            if (storeInfo.IsFavorite)
            {
                FavoriteImageButton.SetImageResource(Resource.Drawable.favorite_filled_store_list);
            }
            else
            {
                FavoriteImageButton.SetImageResource(Resource.Drawable.favorite_empty_store_list);
            }
        }

        private void AdjustErrorState(StoreInfoViewModel storeInfo)
        {
            // A store with online ordering hides the row and leaves any earlier error text in
            // place.
            if (storeInfo.SupportOnlineOrdering)
            {
                ErrorLinearLayout.Visibility = ViewStates.Gone;
            }
            else
            {
                ErrorLinearLayout.Visibility = ViewStates.Visible;
                ErrorTextView.Text = storeInfo.GetErrorText();
            }
        }

        private void Init(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.view_store_details, this);
            NameTextView = FindViewById<TextView>(Resource.Id.store_details_name_text_view);
            AddressTextView = FindViewById<TextView>(Resource.Id.store_details_address_text_view);
            DistanceTextView = FindViewById<TextView>(Resource.Id.store_details_distance_text_view);
            OpenStateTextView = FindViewById<TextView>(Resource.Id.store_details_open_state_text_view);
            TimeTextView = FindViewById<TextView>(Resource.Id.store_details_time_text_view);
            ErrorLinearLayout = FindViewById<LinearLayout>(Resource.Id.store_details_error_linear_layout);
            ErrorTextView = FindViewById<TextView>(Resource.Id.store_details_error_text_view);
            FavoriteImageButton = FindViewById<ImageButton>(Resource.Id.store_details_favorite_image_button);
            InfoImageView = FindViewById<ImageView>(Resource.Id.store_details_info_image_view);
        }
    }
}

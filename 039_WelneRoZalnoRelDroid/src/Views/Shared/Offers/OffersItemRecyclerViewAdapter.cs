/*
 * Supplies offer item views to the RecyclerView. Each item is inflated from item_my_offer and
 * sized to the screen width less side margins, and the list is rebound when the style changes.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Rewards;


namespace WelneRo.ZalnoRel.Droid.Views.Shared.Offers
{
    public class OffersItemRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        private RewardCollectionViewStyle _rewardCollectionViewStyle;

        public OffersItemRecyclerViewAdapter(object itemsContext, RecyclerView recyclerView) : base(recyclerView)
        {
            // Stores the owning control as the items context.
            ItemsContext = itemsContext;
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context)!.Inflate(Resource.Layout.item_my_offer, parent, false);

            var offersItemViewHolder = new OffersItemViewHolder(view);
            var horizontalMargin = RecyclerView.Context.Resources.GetDimensionPixelSize(Resource.Dimension.margin_horizontal);
            // Item width is the display width less a margin on each side, for example 1080 − 2 ×
            // 48 = 984 px.
            var screenWidth = RecyclerView.Context.Resources.DisplayMetrics.WidthPixels - (2 * horizontalMargin);
            view.LayoutParameters!.Width = screenWidth;
       
            return offersItemViewHolder;
        }

        internal void UpdateListOrientation(RewardCollectionViewStyle rewardCollectionViewStyle)
        {
            _rewardCollectionViewStyle = rewardCollectionViewStyle;

            // Rebinds every visible item, since a style change can affect all rows at once.
            NotifyDataSetChanged();
        }
    }
}

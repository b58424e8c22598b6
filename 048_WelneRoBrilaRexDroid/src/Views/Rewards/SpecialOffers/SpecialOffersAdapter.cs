/*
 * Maps each item of the special-offers list to a row type and builds the matching view holder.
 * OnGetItemViewType sorts an item by its view-model type, and OnCreateItemViewHolder turns that
 * number into an inflated cell and holder. The two switches must therefore agree on the constants.
 */
using Android.Views;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.Rewards.SpecialOffers;
using WelneRo.Framework.Presentation.Views;

namespace WelneRo.BrilaRex.Droid.Views.Rewards.SpecialOffers
{
    public class SpecialOffersAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        /// <summary>
        /// Row-type ids shared by both overrides; any other id falls through to the hidden
        /// placeholder row.
        /// </summary>
        const int SpecialOfferViewType = 1;
        const int FooterSpecialOfferViewType = 2;
        const int EmptyStateViewType = 3;

        public SpecialOffersAdapter(AndroidX.RecyclerView.Widget.RecyclerView recyclerView) : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            View itemView;
            switch (viewType)
            {
                case SpecialOfferViewType:
                    itemView = inflater.Inflate(Resource.Layout.cell_special_offer, parent, false);
                    return new SpecialOfferItemViewHolder(itemView);
                case FooterSpecialOfferViewType:
                    itemView = inflater.Inflate(Resource.Layout.cell_special_offer_footer, parent, false);
                    return new SpecialOfferFooterViewHolder(itemView);
                case EmptyStateViewType:
                    itemView = inflater.Inflate(Resource.Layout.cell_special_offers_emptystate, parent, false);
                    return new SpecialOffersEmptyStateItemViewHolder(itemView);
                default:
                    // Any other view type gets a plain View with Visibility Gone, so the row takes
                    // no space and nothing throws.
                    return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context) { Visibility = ViewStates.Gone });
            }
        }

        protected override int OnGetItemViewType(object item)
        {
            switch (item)
            {
                case SpecialOfferItemViewModel _:
                    return SpecialOfferViewType;
                case SpecialOfferFooterItemViewModel _:
                    return FooterSpecialOfferViewType;
                // An AlternativeScreenStateComponentViewModel item marks the empty state. For
                // example, an item of that type yields 3, and its row is then inflated from
                // cell_special_offers_emptystate.
                case AlternativeScreenStateComponentViewModel _:
                    return EmptyStateViewType;
            }

            return base.OnGetItemViewType(item);
        }
    }
}

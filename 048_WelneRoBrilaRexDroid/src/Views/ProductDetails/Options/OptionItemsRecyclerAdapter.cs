/*
 * Supplies rows to the options list: for every item it inflates the option cell layout and wraps
 * it in an OptionItemCellViewHolder, which does all the binding.
 */
using AndroidX.RecyclerView.Widget;
using Android.Views;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

namespace WelneRo.BrilaRex.Droid.Views.ProductDetails.Options
{
    public class OptionItemsRecyclerAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public OptionItemsRecyclerAdapter(RecyclerView recyclerView) : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            // attachToRoot is false because RecyclerView adds the row to itself later; attaching
            // it here would give the row a parent too early.
            View cell = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cell_product_details_option, parent, false);

            return new OptionItemCellViewHolder(cell);
        }
    }
}

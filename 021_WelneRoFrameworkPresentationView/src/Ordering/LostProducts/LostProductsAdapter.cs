/*
 * Creates a row holder for each lost product, inflated from the cell layout.
 */
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.LostProducts
{
    public class LostProductsAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public LostProductsAdapter(RecyclerView recyclerView) : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(Android.Views.ViewGroup parent, int viewType)
        {
            var inflater = Android.Views.LayoutInflater.FromContext(parent.Context);
            // attachToRoot is false because RecyclerView attaches each row itself; parent is
            // passed so the row's layout parameters are resolved.
            return new LostProductsItemViewHolder(inflater.Inflate(Resource.Layout.cell_lost_product, parent, false));
        }
    }
}

/*
 * Builds the item views for a RecyclerView of combo products. Each view is inflated from
 * combo_item into the parent without being attached, given a fixed width, and wrapped in a
 * ComboProductItemViewHolder, which handles binding and clicks.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Utils;
using WelneRo.Framework.Views;

namespace WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.Components.ComboGroup
{
    public class ComboProductItemRecyclerAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        #region Constructors

        public ComboProductItemRecyclerAdapter(RecyclerView itemView) : base(itemView) { }

        #endregion

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context)
                .Inflate(Resource.Layout.combo_item, parent, false);
            // The width is set after inflation, so every item takes the combo_item_width dimension
            // whatever width the layout itself declares.
            itemView.LayoutParameters.Width = ResourcesHelper.GetDimensionInPixels(Resource.Dimension.combo_item_width);

            return new ComboProductItemViewHolder(itemView);
        }
    }
}

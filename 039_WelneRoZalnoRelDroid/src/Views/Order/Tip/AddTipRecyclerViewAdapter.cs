/*
 * Creates tip item holders for the add-tip list, sizing each item so that four fit across the
 * screen width with margins between them.
 */
using Android.Views;
using FlexiMvvm;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using AndroidX.RecyclerView.Widget;

namespace WelneRo.ZalnoRel.Droid.Views.Order.Tip
{
    public class AddTipRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public AddTipRecyclerViewAdapter(RecyclerView recyclerView) : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.add_tip_item, parent, false);

            // GetDimension returns pixels as a float; the cast drops the fraction.
            var itemWidth = (int)itemView.Resources.NotNull().GetDimension(Resource.Dimension.AddTipMarghin);
            // Four items share the screen width after five margins are taken out; for example a
            // 1080 px screen with a 20 px margin gives (1080 - 100) / 4 = 245 px, with integer
            // division dropping any remainder.
            var itemViewWidth = (parent.Resources.DisplayMetrics.WidthPixels - itemWidth * 5) / 4;
            itemView.LayoutParameters.Width = itemViewWidth;

            var viewHolder = new AddTipItemViewHolder(itemView);

            return viewHolder;
        }
    }
}

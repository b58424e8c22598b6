/*
 * Adapter for the size list. Every item view is inflated from cell_size and wrapped in a
 * SizeItemViewHolder, and viewType is ignored, so all rows share one holder type.
 */
using Android.Views;

using AndroidX.RecyclerView.Widget;

using FlexiMvvm.Collections;

using WelneRo.Framework.Views;

namespace WelneRo.Mitenex.Droid.Views.Menu.SelectSize
{
    public class SizeAdapter :
        FrameworkRecyclerViewPlainAdapterBase
    {
        public SizeAdapter(
            RecyclerView recyclerView) :
            base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(
            ViewGroup parent,
            int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            // Passing parent with attachToRoot false gives the cell the parent's layout params,
            // while leaving the attaching to RecyclerView.
            var itemView = inflater.Inflate(
                Resource.Layout.cell_size,
                parent,
                false);
            return new SizeItemViewHolder(itemView);
        }
    }
}

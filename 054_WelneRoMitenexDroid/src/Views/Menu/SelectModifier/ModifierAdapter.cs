/*
 * Supplies the rows of the modifier list: each row is inflated from the item layout and wrapped in
 * a ModifierItemViewHolder.
 */
using Android.Runtime;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

namespace WelneRo.Mitenex.Droid.Views.Menu.SelectModifier
{
    public class ModifierAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public ModifierAdapter(RecyclerView recyclerView) : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater inflater = LayoutInflater.From(parent.Context);
            // Passing parent with false takes its layout parameters without attaching the row,
            // because the RecyclerView attaches rows itself.
            View itemView = inflater.Inflate(Resource.Layout.select_modifier_fragment_item, parent, false);
            return new ModifierItemViewHolder(itemView);
        }
    }
}

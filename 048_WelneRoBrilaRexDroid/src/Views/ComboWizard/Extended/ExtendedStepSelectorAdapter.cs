/*
 * A RecyclerView adapter for the step strip that only decides how rows are built. Item binding and
 * click handling come from the base adapter.
 */
namespace WelneRo.BrilaRex.Droid.Views.ComboWizard.Extended;

using AndroidX.RecyclerView.Widget;
using Android.Views;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

public class ExtendedStepSelectorAdapter : FrameworkRecyclerViewPlainAdapterBase
{
    public ExtendedStepSelectorAdapter(RecyclerView itemView)
        : base(itemView)
    {
    }

    protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
    {
        // attachToRoot is false because RecyclerView adds each row to the parent itself.
        var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_extended_step_selector, parent, false);
        return new ExtendedStepSelectorItemViewHolder(itemView);
    }
}

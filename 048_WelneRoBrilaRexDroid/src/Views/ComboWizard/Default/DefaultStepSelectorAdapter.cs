/*
 * Supplies the rows of the horizontal step list by inflating one step layout per row and wrapping
 * it in a DefaultStepSelectorItemViewHolder.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.StepSelector;

namespace WelneRo.BrilaRex.Droid.Views.ComboWizard.Default
{
    public class DefaultStepSelectorAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public DefaultStepSelectorAdapter(RecyclerView itemView)
            : base(itemView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            // viewType is not consulted, so every row gets the same layout and holder type.
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.default_combo_wizard_step_selector_item, parent, false);
            return new DefaultStepSelectorItemViewHolder(itemView);
        }
    }
}

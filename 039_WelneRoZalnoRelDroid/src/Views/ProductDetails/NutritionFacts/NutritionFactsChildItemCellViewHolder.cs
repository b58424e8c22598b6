/*
 * Leaf row of the nutrition facts list, showing a name, mass and percent with default text
 * bindings from a NutritionalFactsItem. The constructor makes the row view non-interactive.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.ZalnoRel.Application.Domain.NutritionFacts;

namespace WelneRo.ZalnoRel.Droid.Views.ProductDetails.NutritionFacts
{
    public class NutritionFactsChildItemCellViewHolder : RecyclerViewBindableItemViewHolder<object, NutritionalFactsItem>
    {
        public NutritionFactsChildItemCellViewHolder(View itemView) : base(itemView)
        {
            Name = ItemView.FindViewById<TextView>(Resource.Id.name);
            Mass = ItemView.FindViewById<TextView>(Resource.Id.mass);
            Percent = ItemView.FindViewById<TextView>(Resource.Id.percent);
            // Clicking, long clicking and the enabled state are all turned off, so the row is
            // display only.
            itemView.Clickable = false;
            itemView.LongClickable = false;
            itemView.Enabled = false;
        }

        private TextView Name { get; }
        private TextView Mass { get; }
        private TextView Percent { get; }

        public override void Bind(BindingSet<NutritionalFactsItem> bindingSet)
        {
            base.Bind(bindingSet);

            // BindDefault binds each TextView's default property to the matching field of the
            // item.
            bindingSet.BindDefault(Name).To(vm => vm.Name);
            bindingSet.BindDefault(Mass).To(vm => vm.Mass);
            bindingSet.BindDefault(Percent).To(vm => vm.Percent);
        }
    }
}
